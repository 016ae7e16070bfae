// Stand-in for PureMVC's INotification.
namespace PureMVC.Interfaces;

public interface INotification
{
    string Name { get; }
    object Body { get; }
    string Type { get; }
}
