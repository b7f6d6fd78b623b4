/*
 * Builds a service container whose base address is the first command-line argument and resolves
 * the leave client from it. It then prints the id and name of each leave type for the employer id
 * given as the second argument.
 */
using Integrate.Leave.WebApi.Example;
using Integrate.Leave.WebApi.Integration;
using Microsoft.Extensions.DependencyInjection;
using Profile.Core.ApiIntegration.Configuration;
using System;

var services = new ServiceCollection();
services.AddSingleton<IApiIntegrationConfiguration>(new ApiIntegrationConfiguration(args[0]));
services.AddLeaveApiIntegration();
var leaveApi = services.BuildServiceProvider().GetRequiredService<ILeaveApiIntegration>();
foreach (var leaveType in await leaveApi.LeaveType_GetList(int.Parse(args[1])))
  Console.WriteLine($"{leaveType.Id} {leaveType.Name}");
