// Stand-in for PureMVC's Facade: a notification runs a new instance of the command registered for its name.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns;

public class Facade : IFacade
{
    protected static readonly Dictionary<string, Type> m_commandMap = new Dictionary<string, Type>();
    static readonly Facade instance = new Facade();

    public static IFacade Instance { get { return instance; } }

    public void RegisterCommand(string notificationName, Type commandType)
    {
        m_commandMap[notificationName] = commandType;
    }

    public void SendNotification(string notificationName) { SendNotification(notificationName, null, null); }

    public void SendNotification(string notificationName, object body) { SendNotification(notificationName, body, null); }

    public void SendNotification(string notificationName, object body, string type)
    {
        Type commandType;
        // Only a command registered for the name runs; PureMVC's facade also notifies each
        // mediator interested in it.
        if (m_commandMap.TryGetValue(notificationName, out commandType))
            ((ICommand)Activator.CreateInstance(commandType)).Execute(new Notification(notificationName, body, type));
    }
}
