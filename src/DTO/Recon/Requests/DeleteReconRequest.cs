/*
 * Request body that identifies a record only by its id.
 */
namespace Integrate.Leave.WebApi.DTO.Recon.Requests
{
  public class DeleteReconRequest
  {
    public int Id { get; set; }
  }
}
