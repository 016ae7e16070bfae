// Stand-in for PureMVC's IFacade.
using System;

namespace PureMVC.Interfaces;

public interface IFacade : INotifier
{
    void RegisterCommand(string notificationName, Type commandType);
}
