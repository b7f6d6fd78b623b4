/*
 * Registers LeaveApiIntegration as a transient ILeaveApiIntegration, so each resolution creates a
 * new instance.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Integrate.Leave.WebApi.Integration
{
  public static class ServiceExtension
  {
    public static void AddLeaveApiIntegration(this IServiceCollection services)
    {
      services.AddTransient<ILeaveApiIntegration, LeaveApiIntegration>();
    }
  }
}
