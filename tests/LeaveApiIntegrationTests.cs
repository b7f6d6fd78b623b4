/*
 * Runs the leave service from the stubs folder inside the test process and drives the leave client
 * against it over HTTP. The static constructor starts that service with a listen address and the
 * data.json beside the test binaries. It waits for the port to accept connections, then builds the
 * client the same way the example program does. All tests share this one server, so the update and
 * delete made here stay in its in-memory lists for the rest of the run.
 */
using Integrate.Leave.WebApi.DTO.LeaveType.Requests;
using Integrate.Leave.WebApi.DTO.Recon.Requests;
using Integrate.Leave.WebApi.Example;
using Integrate.Leave.WebApi.Integration;
using Microsoft.Extensions.DependencyInjection;
using Profile.Core.ApiIntegration.Configuration;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Integrate.Leave.WebApi.Tests
{
  public class LeaveApiIntegrationTests
  {
    private static readonly Guid Account = Guid.Parse("11111111-1111-1111-1111-111111111111");
    private static readonly ILeaveApiIntegration Client;

    static LeaveApiIntegrationTests()
    {
      var args = new[] { "--urls", "http://127.0.0.1:5087", "--data", AppContext.BaseDirectory + "data.json" };
      // The args array is wrapped as the single Main parameter, and Task.Run keeps the blocking
      // app.Run off this thread.
      Task.Run(() => typeof(BalanceEntry).Assembly.EntryPoint.Invoke(null, [args]));
      // Polls a TCP connect to the port for up to 10000 ms, so that requests are not sent before
      // the server listens.
      SpinWait.SpinUntil(() => new TcpClient().ConnectAsync("127.0.0.1", 5087).ContinueWith(connect => connect.IsCompletedSuccessfully).Result, 10000);
      var services = new ServiceCollection();
      services.AddSingleton<IApiIntegrationConfiguration>(new ApiIntegrationConfiguration("http://127.0.0.1:5087"));
      services.AddLeaveApiIntegration();
      Client = services.BuildServiceProvider().GetRequiredService<ILeaveApiIntegration>();
    }

    [Fact]
    public async Task EmployeeLeaveOfEmployerAndDateWithFieldsAndFilter()
    {
      var table = await Client.EmployeeLeave_GetFilteredList(10, "2026-11-30", "PayrollDate,Name", "Name=Ann");
      // There are two columns because exactly two fields were requested; the row count depends on
      // the rows in data.json.
      Assert.Equal((1, 2), (table.Rows.Count, table.Columns.Count));
    }

    [Fact]
    public async Task Balances()
    {
      Assert.Equal(20, (await Client.Leave_GetLatestBalance(Account, 1)).Balance);
      // The service takes the newest entry dated on or before the given date, so a mid-September
      // date can give an older balance than the latest-balance call.
      Assert.Equal(10, (await Client.Leave_GetFutureBalance(Account, 1, new DateTime(2026, 9, 15))).Balance);
      Assert.Equal(new[] { 10m, 5m }, (await Client.Leave_GetBalances(1, "2026-07-31")).Select(b => b.Balance));
      Assert.Equal(new[] { 20m, 5m }, (await Client.Leave_GetAppCurrentBalances(Account)).Balances.Select(b => b.Balance));
    }

    [Fact]
    public async Task LeaveTypes()
    {
      Assert.Equal(new[] { 1, 2 }, (await Client.LeaveType_GetList(100)).Select(t => t.Id));
      Assert.Equal(new[] { 1, 3 }, (await Client.LeaveType_GetAccountList(Account)).Select(t => t.Id));
      // The rename persists in the shared server, so every later read of type 3 in this run sees
      // it.
      Assert.True((await Client.LeaveType_Update(new UpdateLeaveTypeRequest { Id = 3, Name = "Training" })).Success);
      Assert.Equal("Training", (await Client.LeaveType_Get(3)).Name);
    }

    [Fact]
    public async Task ReconDeletedIsGoneFromTheFilteredList()
    {
      Assert.True((await Client.Recon_Delete(new DeleteReconRequest { Id = 2 })).Success);
      // Assert.Single fails unless exactly one recon remains for employer 100 with logical id 10
      // or 11 after the deletion above.
      Assert.Equal(1, Assert.Single(await Client.Recon_GetFilteredList(100, "10,11")).Id);
    }
  }
}
