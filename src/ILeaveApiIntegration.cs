/*
 * Declares the asynchronous leave, leave-type and reconciliation operations that callers use in
 * place of the concrete HTTP client. Reads return typed results, or a DataTable for the filtered
 * employee list. Updates and deletes take a request object and return an ICommandResult.
 */
using Integrate.Leave.WebApi.DTO.Leave.Results;
using Integrate.Leave.WebApi.DTO.LeaveType.Requests;
using Integrate.Leave.WebApi.DTO.LeaveType.Results;
using Integrate.Leave.WebApi.DTO.Recon.Requests;
using Integrate.Leave.WebApi.DTO.Recon.Results;
using Profile.Core.Domain.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace Integrate.Leave.WebApi.Integration
{
  public interface ILeaveApiIntegration
  {
    /// <summary>
    /// payrollDate is a plain string here and in Leave_GetBalances, while Leave_GetFutureBalance
    /// takes a DateTime.
    /// </summary>
    Task<DataTable> EmployeeLeave_GetFilteredList(int logicalEmployerId, string payrollDate, string fields, string filters);
    Task<AccountLatestBalanceResult> Leave_GetLatestBalance(Guid accountId, int leaveTypeId);
    Task<AccountFutureBalanceResult> Leave_GetFutureBalance(Guid accountId, int leaveTypeId, DateTime futureDate);
    Task<List<BalanceResult>> Leave_GetBalances(int employeeId, string payrollDate);
    Task<AppCurrentBalancesResult> Leave_GetAppCurrentBalances(Guid accountId);
    Task<List<LeaveTypeListResult>> LeaveType_GetList(int employerId);
    Task<List<LeaveTypeListResult>> LeaveType_GetAccountList(Guid accountId);
    Task<LeaveTypeResult> LeaveType_Get(int id);
    Task<ICommandResult> LeaveType_Update(UpdateLeaveTypeRequest dto);
    Task<List<ReconListResult>> Recon_GetFilteredList(int physicalEmployerId, string logicalEmployerIds);
    Task<ICommandResult> Recon_Delete(DeleteReconRequest dto);
  }
}
