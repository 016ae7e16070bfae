/*
 * Contract for connecting to an ip and port, querying isSelectRole and the main connection, and
 * removing a listener.
 */
namespace AssemblyCSharp
{
    public interface IConnectionManager
    {
        void connect(string ip, int port);
        bool isSelectRole();
        Connection getMainConnection();
        void removeListener();
    }
}
