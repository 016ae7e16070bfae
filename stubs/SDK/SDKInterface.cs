// Stand-in for the platform's sign-in SDK: Login signs in the account given with a new session.
using System;

public class SDKInterface
{
    public static bool IsCreateRole;

    public static void Login(string account)
    {
        ServerConfig.userID = account;
        ServerConfig.flag = Guid.NewGuid().ToString("N");
        ServerConfig.time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    public static void ServerLogin() { }
}
