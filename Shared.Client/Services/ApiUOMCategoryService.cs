/*
 * Reads UOM categories by forwarding each request to the API client's hub; the service holds no
 * state besides that client.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiUOMCategoryService : IUOMCategoryService
	{
		private readonly IApiClient _apiClient;

		public ApiUOMCategoryService(IApiClient apiClient)
		{
			_apiClient = apiClient;
		}

		public async Task<List<UOMCategory>> GetAllAsync(string[]? includes, bool includeDeleted = false)
		{
			return await _apiClient.Hub.UOMCategory_GetAllAsync(includes, includeDeleted);
		}

		/// <summary>
		/// The timestamp and options go to the hub unchanged, and unlike GetAllAsync the result may
		/// be null.
		/// </summary>
		public async Task<List<UOMCategory>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.UOMCategory_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
		}
	}
}
