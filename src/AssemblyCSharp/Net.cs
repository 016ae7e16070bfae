/*
 * Implements IConnectionManager: connect opens a connection named roleNameCon, and listeners on
 * reply packets 50600101 and 50600103 turn them into named events such as needToCreateRole or
 * userInfoComplete.
 */
using Proto;

namespace AssemblyCSharp
{
    public class Net : IConnectionManager
    {
        private Connection mainConnection;
        private bool selectRole;

        public Net()
        {
            // Registered at construction, so each new Net adds another pair of handlers.
            MsgUtil.addEventListener("50600101", onAuth);
            MsgUtil.addEventListener("50600103", onLogin);
        }

        public void connect(string ip, int port)
        {
            mainConnection = new Connection(ip, port, "roleNameCon");
            mainConnection.connect(ip, port);
        }

        public bool isSelectRole() { return selectRole; }

        public Connection getMainConnection() { return mainConnection; }

        public void removeListener()
        {
            // Removal works because delegates made from the same method on the same instance
            // compare equal.
            MsgUtil.removeEventListener("50600101", onAuth);
            MsgUtil.removeEventListener("50600103", onLogin);
        }

        private void onAuth(object bc)
        {
            // A nonzero error code returns here, raising no event.
            if (((ByteCode)bc).getErrorCode() != 0)
                return;
            Proto50600101 ret = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50600101)) as Proto50600101;
            MsgUtil.callFunc(!string.IsNullOrEmpty(ret.name) ? "gatewayAdderssSuccess" : "needToCreateRole", null);
        }

        private void onLogin(object bc)
        {
            if (((ByteCode)bc).getErrorCode() == 0) {
                // selectRole is only ever set to true, here.
                selectRole = true;
                MsgUtil.callFunc("userInfoComplete", null);
            }
        }
    }
}
