// Stand-in for the remote leave service, serving the JSON file named by --data.
using Integrate.Leave.WebApi.DTO.Leave.Results;
using Integrate.Leave.WebApi.DTO.LeaveType.Requests;
using Integrate.Leave.WebApi.DTO.LeaveType.Results;
using Integrate.Leave.WebApi.DTO.Recon.Requests;
using Integrate.Leave.WebApi.DTO.Recon.Results;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Profile.Core.Domain.Commands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"]));
var types = data["LeaveTypes"].Deserialize<List<LeaveTypeResult>>();
var balances = data["Balances"].Deserialize<List<BalanceEntry>>();
var recons = data["Recons"].Deserialize<List<ReconListResult>>();

IEnumerable<BalanceResult> Latest(Func<BalanceEntry, bool> match, DateTime until) =>
  balances.Where(e => match(e) && e.Date <= until).GroupBy(e => e.LeaveTypeId).Select(g => g.MaxBy(e => e.Date));

app.MapGet("Leave/v2/GetLatestBalance/{accountId}/{leaveTypeId}", (Guid accountId, int leaveTypeId) =>
  Latest(e => e.AccountId == accountId && e.LeaveTypeId == leaveTypeId, DateTime.MaxValue).FirstOrDefault());
app.MapGet("Leave/v2/GetFutureBalance/{accountId}/{leaveTypeId}/{futureDate}", (Guid accountId, int leaveTypeId, DateTime futureDate) =>
  Latest(e => e.AccountId == accountId && e.LeaveTypeId == leaveTypeId, futureDate).FirstOrDefault());
app.MapGet("Leave/v2/GetBalances/{employeeId}/{payrollDate}", (int employeeId, DateTime payrollDate) =>
  Latest(e => e.EmployeeId == employeeId, payrollDate));
app.MapGet("Leave/v2/GetAppCurrentBalances/{accountId}", (Guid accountId) =>
  new AppCurrentBalancesResult { Balances = Latest(e => e.AccountId == accountId, DateTime.MaxValue).ToList() });

app.MapGet("LeaveType/v2/GetList/{employerId}", (int employerId) => types.Where(t => t.EmployerId == employerId));
app.MapGet("LeaveType/v2/GetAccountList/{accountId}", (Guid accountId) =>
  types.Where(t => balances.Any(e => e.AccountId == accountId && e.LeaveTypeId == t.Id)));
app.MapGet("LeaveType/v2/Get/{id}", (int id) => types.Find(t => t.Id == id) is LeaveTypeResult type ? Results.Ok(type) : Results.NotFound());
app.MapPost("LeaveType/v2/Update", (UpdateLeaveTypeRequest request) =>
{
  var type = types.Find(t => t.Id == request.Id);
  if (type == null)
    return new CommandResult { Message = $"No leave type {request.Id}" };
  type.Name = request.Name;
  return new CommandResult { Success = true };
});

app.MapGet("Recon/v2/GetFilteredList/{physicalEmployerId}/{logicalEmployerIds}", (int physicalEmployerId, string logicalEmployerIds) =>
  recons.Where(r => r.PhysicalEmployerId == physicalEmployerId && logicalEmployerIds.Split(',').Contains(r.LogicalEmployerId.ToString())));
app.MapPost("Recon/v2/Delete", (DeleteReconRequest request) => new CommandResult { Success = recons.RemoveAll(r => r.Id == request.Id) > 0 });

app.MapGet("EmployeeLeave/v2/GetFilteredList/{logicalEmployerId}/{payrollDate}/{fields}/{filters}",
  (int logicalEmployerId, string payrollDate, string fields, string filters) => data["EmployeeLeave"].AsArray()
    .Where(row => (int)row["LogicalEmployerId"] == logicalEmployerId && (string)row["PayrollDate"] == payrollDate
      && filters.Split(',').Select(term => term.Split('=')).All(term => term.Length < 2 || row[term[0]]?.ToString() == term[1]))
    .Select(row => new JsonObject(fields.Split(',').Select(field => KeyValuePair.Create(field, row[field]?.DeepClone())))));

app.Run();

public class BalanceEntry : BalanceResult
{
  public Guid AccountId { get; set; }
  public int EmployeeId { get; set; }
}
