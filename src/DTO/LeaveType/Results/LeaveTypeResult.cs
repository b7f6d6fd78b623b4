namespace Integrate.Leave.WebApi.DTO.LeaveType.Results
{
  public class LeaveTypeResult
  {
    public int Id { get; set; }
    public int EmployerId { get; set; }
    public string Name { get; set; }
  }
}
