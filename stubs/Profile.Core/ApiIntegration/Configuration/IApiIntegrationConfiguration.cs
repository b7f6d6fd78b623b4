// Replacement of the outside library Profile.Core.
namespace Profile.Core.ApiIntegration.Configuration
{
  public interface IApiIntegrationConfiguration
  {
    string GetBaseAddress(string apiName);
  }
}
