// Shared by the device stand-ins in stubs/ (linked into each project): a stand-in device answers
// only at an address of this machine, never at a real terminal's address on the network.
using System.Net;
using System.Net.NetworkInformation;

internal static class ThisMachine
{
    /// <summary>
    /// True for a loopback address (all of 127.0.0.0/8, ::1) or an address held by one of this
    /// machine's network interfaces. Host names are not resolved.
    /// </summary>
    public static bool Owns(string address)
    {
        IPAddress ip;
        if (!IPAddress.TryParse((address ?? "").Trim().Trim('\0'), out ip))
            return false;
        return Owns(ip);
    }

    public static bool Owns(IPAddress ip)
    {
        if (IPAddress.IsLoopback(ip))
            return true;
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            foreach (UnicastIPAddressInformation info in ni.GetIPProperties().UnicastAddresses)
                if (info.Address.Equals(ip))
                    return true;
        return false;
    }
}
