// Replacement of the outside library Profile.Core: the caller implements it.
namespace Profile.Core.ApiIntegration.Configuration
{
  public interface IApiIntegrationConfiguration
  {
    string GetBaseAddress(string apiName);
  }
}
