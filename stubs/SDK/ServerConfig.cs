// Stand-in for the platform SDK's ServerConfig: the signed-in account and the gateway chosen.
public class ServerConfig
{
    public static string single_server;
    public static int single_port;
    public static string userID = "";
    public static string flag = "";
    public static int time;
    public static string paltform = "pc";
    public static string channel = "";
    public static string sId = "";
    public static string sign = "";
    public static string market = "";
}
