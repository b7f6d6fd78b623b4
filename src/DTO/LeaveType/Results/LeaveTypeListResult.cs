/*
 * Id and name pair, used as the base of the fuller leave type result.
 */
namespace Integrate.Leave.WebApi.DTO.LeaveType.Results
{
  public class LeaveTypeListResult
  {
    public int Id { get; set; }
    public string Name { get; set; }
  }
}
