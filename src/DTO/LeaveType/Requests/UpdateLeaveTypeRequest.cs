/*
 * Request body naming a leave type by id and the name to give it.
 */
namespace Integrate.Leave.WebApi.DTO.LeaveType.Requests
{
  public class UpdateLeaveTypeRequest
  {
    public int Id { get; set; }
    public string Name { get; set; }
  }
}
