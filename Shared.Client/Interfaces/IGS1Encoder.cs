/*
 * Declares async initialization and parsing of a string into a string-keyed dictionary.
 */
namespace Shared.Client.Interfaces;

public interface IGS1Encoder
{
    Task InitializeAsync();

    Task<Dictionary<string, string>> TryParse(string str);
}
