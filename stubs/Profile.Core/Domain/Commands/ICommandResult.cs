// Replacement of the outside library Profile.Core.
namespace Profile.Core.Domain.Commands
{
  public interface ICommandResult
  {
    bool Success { get; }
    string Message { get; }
  }
}
