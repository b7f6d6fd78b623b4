/*
 * Returns the one address given at construction, whatever API name is asked for.
 */
using Profile.Core.ApiIntegration.Configuration;

namespace Integrate.Leave.WebApi.Example
{
  public class ApiIntegrationConfiguration(string address) : IApiIntegrationConfiguration
  {
    public string GetBaseAddress(string apiName)
    {
      return address;
    }
  }
}
