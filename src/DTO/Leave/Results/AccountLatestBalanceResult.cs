/*
 * Balance result that adds nothing to its base and differs only by type.
 */
namespace Integrate.Leave.WebApi.DTO.Leave.Results
{
  public class AccountLatestBalanceResult : BalanceResult
  { }
}
