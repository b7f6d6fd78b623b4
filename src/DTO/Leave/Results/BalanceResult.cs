/*
 * Balance amount for one leave type id at a date, held as decimal.
 */
using System;

namespace Integrate.Leave.WebApi.DTO.Leave.Results
{
  public class BalanceResult
  {
    public int LeaveTypeId { get; set; }
    public DateTime Date { get; set; }
    public decimal Balance { get; set; }
  }
}
