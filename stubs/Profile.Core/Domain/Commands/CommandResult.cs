// Replacement of the outside library Profile.Core.
namespace Profile.Core.Domain.Commands
{
  public class CommandResult : ICommandResult
  {
    public bool Success { get; set; }
    public string Message { get; set; }
  }
}
