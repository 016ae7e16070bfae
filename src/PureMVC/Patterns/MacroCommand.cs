using System;
using PureMVC.Interfaces;
using System.Collections.Generic;

namespace PureMVC.Patterns
{
    /// <summary>
    /// Runs a list of command types in registration order, each as a freshly created instance.
    /// </summary>
    public class MacroCommand : Notifier, ICommand
    {
        private IList<Type> m_subCommands;

        /// <summary>
        /// Constructor
        /// </summary>
        public MacroCommand()
        {
            // The list must exist before InitializeMacroCommand runs, because overrides call
            // AddSubCommand from there.
            m_subCommands = new List<Type>();

            InitializeMacroCommand();
        }

        #region ICommand Members

        /// <summary>
        /// Execute the SubCommmands and relies on SubClass registration
        /// </summary>
        /// <param name="notification"></param>
        public virtual void Execute(INotification notification)
        {
            // Execute empties the list, so a second call on the same instance runs nothing.
            while (m_subCommands.Count > 0)
            {
                Type commandType = m_subCommands[0];
                // Needs a public parameterless constructor; a type that is not an ICommand is
                // created and then skipped.
                object commandInstance = Activator.CreateInstance(commandType);
                if (commandInstance is ICommand)
                {
                    ((ICommand)commandInstance).Execute(notification);
                }
                // Removed only after it runs, so if a sub-command throws, it stays at the head of
                // the list.
                m_subCommands.RemoveAt(0);
            }
        }

        #endregion

        /// <summary>
        /// Initialize the Macro Command
        /// </summary>
        protected virtual void InitializeMacroCommand()
        {

        }
        /// <summary>
        /// Add a Sub Command and relies on SubClass
        /// </summary>
        /// <param name="commandType"></param>
        protected void AddSubCommand(Type commandType)
        {
            m_subCommands.Add(commandType);
        }
    }
}
