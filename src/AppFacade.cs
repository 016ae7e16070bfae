/*
 * reset empties the base Facade's m_commandMap, dropping every registered command mapping.
 */
using PureMVC.Patterns;

public class AppFacade : Facade {
    public static void reset()
    {
        m_commandMap.Clear();
    }
}
