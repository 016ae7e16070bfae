/*
 * Holds a single process-wide IConnectionManager in a static field, which setManager replaces.
 */
namespace AssemblyCSharp
{
    public class ConnectionManager
    {
        public static IConnectionManager manager;

        public static void setManager(IConnectionManager m) { manager = m; }
    }
}
