// Stand-in for the platform SDK's SDKInfo: the device's details, read from this machine.
using System;
using System.Linq;
using System.Net.NetworkInformation;

public class SDKInfo
{
    public static string NetState { get { return NetworkInterface.GetIsNetworkAvailable() ? "1" : "0"; } }
    public static string SystemVersion { get { return Environment.OSVersion.VersionString; } }
    public static string PhoneModel { get { return Environment.MachineName; } }

    public static string MACAddress
    {
        get { return NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a.Trim('0') != "") ?? ""; }
    }
}
