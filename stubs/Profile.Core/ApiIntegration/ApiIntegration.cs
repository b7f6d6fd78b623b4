// Replacement of the outside library Profile.Core: calls an API whose base address the configuration
// gives, with JSON bodies, passing on the current request's Authorization header where it can.
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Profile.Core.ApiIntegration
{
  public abstract class ApiIntegration
  {
    private static readonly HttpClient Client = new HttpClient();
    private readonly Uri baseAddress;
    private readonly IHttpContextAccessor httpContextAccessor;

    protected ApiIntegration(string apiName, IApiIntegrationConfiguration configuration) : this(apiName, configuration, null)
    { }

    protected ApiIntegration(string apiName, IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor)
    {
      baseAddress = new Uri(configuration.GetBaseAddress(apiName));
      this.httpContextAccessor = httpContextAccessor;
    }

    protected Uri CreateRequestUri(string path)
    {
      return new Uri(baseAddress, path);
    }

    protected async Task<T> GetAsync<T>(Uri uri)
    {
      return await SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, uri));
    }

    protected async Task<ICommandResult> PostAsync(Uri uri, object dto)
    {
      var content = new StringContent(JsonConvert.SerializeObject(dto), Encoding.UTF8, "application/json");
      return await SendAsync<CommandResult>(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content });
    }

    private async Task<T> SendAsync<T>(HttpRequestMessage request)
    {
      string authorization = httpContextAccessor?.HttpContext?.Request.Headers.Authorization;
      if (!string.IsNullOrEmpty(authorization))
        request.Headers.TryAddWithoutValidation("Authorization", authorization);
      using (request)
      using (var response = await Client.SendAsync(request))
      {
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
      }
    }
  }
}
