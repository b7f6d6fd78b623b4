// Replacement of the outside library Profile.Core; sends no credentials.
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Profile.Core.ApiIntegration
{
  public abstract class ApiIntegration
  {
    private static readonly HttpClient Client = new HttpClient();
    private readonly Uri baseAddress;

    protected ApiIntegration(string apiName, IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor = null)
    {
      baseAddress = new Uri(configuration.GetBaseAddress(apiName));
    }

    protected Uri CreateRequestUri(string path)
    {
      return new Uri(baseAddress, path);
    }

    protected async Task<T> GetAsync<T>(Uri uri)
    {
      return JsonConvert.DeserializeObject<T>(await Client.GetStringAsync(uri));
    }

    protected async Task<ICommandResult> PostAsync(Uri uri, object dto)
    {
      var response = await Client.PostAsync(uri, new StringContent(JsonConvert.SerializeObject(dto), null, "application/json"));
      return JsonConvert.DeserializeObject<CommandResult>(await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync());
    }
  }
}
