/*
 * Leave type id and name plus the employer id it belongs to.
 */
namespace Integrate.Leave.WebApi.DTO.LeaveType.Results
{
  public class LeaveTypeResult : LeaveTypeListResult
  {
    public int EmployerId { get; set; }
  }
}
