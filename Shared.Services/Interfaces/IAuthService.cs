/*
 * Two login calls, by password or by PIN code, each returning a nullable user-and-error tuple.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IAuthService
    {
        Task<(User user, string lastError)?> Login(string username, string password);
        Task<(User user, string lastError)?> LoginWithPinCode(string pinCode);
    }
}
