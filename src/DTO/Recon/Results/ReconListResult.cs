/*
 * Row with an id, physical and logical employer ids, and a payroll date.
 */
using System;

namespace Integrate.Leave.WebApi.DTO.Recon.Results
{
  public class ReconListResult
  {
    public int Id { get; set; }
    public int PhysicalEmployerId { get; set; }
    public int LogicalEmployerId { get; set; }
    public DateTime PayrollDate { get; set; }
  }
}
