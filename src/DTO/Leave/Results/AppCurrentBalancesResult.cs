/*
 * Wraps a list of balance results in a single object.
 */
using System.Collections.Generic;

namespace Integrate.Leave.WebApi.DTO.Leave.Results
{
  public class AppCurrentBalancesResult
  {
    public List<BalanceResult> Balances { get; set; }
  }
}
