/*
 * Implements the leave operations as calls to a remote API. Each method builds a relative path of
 * the form controller/v2/action, followed by its arguments as path segments. It turns that path
 * into a request URI through the inherited CreateRequestUri. Reads then await the inherited
 * GetAsync; the two writes await PostAsync with the request object. The class keeps no state of
 * its own and gets addresses and transport from the ApiIntegration base, which it creates with the
 * name LeaveApi and the configuration.
 */
using Integrate.Leave.WebApi.DTO.Leave.Results;
using Integrate.Leave.WebApi.DTO.LeaveType.Requests;
using Integrate.Leave.WebApi.DTO.LeaveType.Results;
using Integrate.Leave.WebApi.DTO.Recon.Requests;
using Integrate.Leave.WebApi.DTO.Recon.Results;
using Microsoft.AspNetCore.Http;
using Profile.Core.ApiIntegration;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace Integrate.Leave.WebApi.Integration
{
  public class LeaveApiIntegration : ApiIntegration, ILeaveApiIntegration
  {
    /// <summary>
    /// Both constructors pass the same name to the base; this one passes no IHttpContextAccessor.
    /// </summary>
    public LeaveApiIntegration(IApiIntegrationConfiguration configuration) : base("LeaveApi", configuration)
    { }

    public LeaveApiIntegration(IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor) : base("LeaveApi", configuration, httpContextAccessor)
    { }

    public async Task<DataTable> EmployeeLeave_GetFilteredList(int logicalEmployerId, string payrollDate, string fields, string filters)
    {
      // This method inserts the string arguments into the path unchanged, so their values become
      // path segments exactly as written. It does not reformat payrollDate here, unlike futureDate
      // in Leave_GetFutureBalance.
      var uri = CreateRequestUri($"EmployeeLeave/v2/GetFilteredList/{logicalEmployerId}/{payrollDate}/{fields}/{filters}");
      return await GetAsync<DataTable>(uri);
    }
    public async Task<AccountLatestBalanceResult> Leave_GetLatestBalance(Guid accountId, int leaveTypeId)
    {
      var uri = CreateRequestUri($"Leave/v2/GetLatestBalance/{accountId}/{leaveTypeId}");
      return await GetAsync<AccountLatestBalanceResult>(uri);
    }

    public async Task<AccountFutureBalanceResult> Leave_GetFutureBalance(Guid accountId, int leaveTypeId, DateTime futureDate)
    {
      // The date is written as a four-digit year, a two-digit month and a two-digit day joined by
      // hyphens under the invariant culture, so the path does not change with the server's
      // culture. The time of day is dropped.
      var uri = CreateRequestUri($"Leave/v2/GetFutureBalance/{accountId}/{leaveTypeId}/{futureDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}");
      return await GetAsync<AccountFutureBalanceResult>(uri);
    }

    public async Task<List<BalanceResult>> Leave_GetBalances(int employeeId, string payrollDate)
    {
      var uri = CreateRequestUri($"Leave/v2/GetBalances/{employeeId}/{payrollDate}");
      return await GetAsync<List<BalanceResult>>(uri);
    }
    public async Task<AppCurrentBalancesResult> Leave_GetAppCurrentBalances(Guid accountId)
    {
      var uri = CreateRequestUri($"Leave/v2/GetAppCurrentBalances/{accountId}");
      return await GetAsync<AppCurrentBalancesResult>(uri);
    }

    public async Task<List<LeaveTypeListResult>> LeaveType_GetList(int employerId)
    {
      var uri = CreateRequestUri($"LeaveType/v2/GetList/{employerId}");
      return await GetAsync<List<LeaveTypeListResult>>(uri);
    }

    public async Task<List<LeaveTypeListResult>> LeaveType_GetAccountList(Guid accountId)
    {
      var uri = CreateRequestUri($"LeaveType/v2/GetAccountList/{accountId}");
      return await GetAsync<List<LeaveTypeListResult>>(uri);
    }

    public async Task<LeaveTypeResult> LeaveType_Get(int id)
    {
      var uri = CreateRequestUri($"LeaveType/v2/Get/{id}");
      return await GetAsync<LeaveTypeResult>(uri);
    }

    public async Task<ICommandResult> LeaveType_Update(UpdateLeaveTypeRequest dto)
    {
      // Writes use a fixed path and send the request object through PostAsync, which supplies the
      // returned ICommandResult.
      var uri = CreateRequestUri("LeaveType/v2/Update");
      return await PostAsync(uri, dto);
    }

    public async Task<List<ReconListResult>> Recon_GetFilteredList(int physicalEmployerId, string logicalEmployerIds)
    {
      var uri = CreateRequestUri($"Recon/v2/GetFilteredList/{physicalEmployerId}/{logicalEmployerIds}");
      return await GetAsync<List<ReconListResult>>(uri);
    }

    public async Task<ICommandResult> Recon_Delete(DeleteReconRequest dto)
    {
      var uri = CreateRequestUri("Recon/v2/Delete");
      return await PostAsync(uri, dto);
    }
  }
}
