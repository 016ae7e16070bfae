// Stand-in for PureMVC's Notification.
using PureMVC.Interfaces;

namespace PureMVC.Patterns;

public class Notification : INotification
{
    public Notification(string name, object body, string type)
    {
        Name = name;
        Body = body;
        Type = type;
    }

    public string Name { get; }
    /// <summary>
    /// Unlike PureMVC's Notification, Body and Type here cannot be set after construction.
    /// </summary>
    public object Body { get; }
    public string Type { get; }
}
