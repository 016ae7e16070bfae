// Stand-in for PureMVC's ICommand.
namespace PureMVC.Interfaces;

public interface ICommand
{
    void Execute(INotification notification);
}
