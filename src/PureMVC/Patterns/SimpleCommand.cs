/*
 * Base command whose Execute does nothing until overridden.
 */
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class SimpleCommand : Notifier, ICommand
    {
        public virtual void Execute(INotification notification)
        {

        }
    }
}
