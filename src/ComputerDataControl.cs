/*
 * Reads machine identifiers through WMI: the processor ID, the MAC of the first IP-enabled network
 * adapter, and the baseboard serial. It also finds the public IP by scraping the page at
 * LicenseConstants.myIpUrl, and stores that result in LicenseConstants.myIp as well as returning
 * it.
 */
using System;
using System.Net;
using System.Management;
using System.Text.RegularExpressions;

namespace Network.Assembly;

public class ComputerDataControl
{
	public static string GetProcessorId()
	{
		string processorId = string.Empty;
		try
		{
			ManagementObjectSearcher mbs = new ManagementObjectSearcher(new SelectQuery("Win32_processor"));
			// If several processors are listed, the last one wins because each pass overwrites the
			// value.
			foreach (ManagementObject mo in mbs.Get())
			{
				processorId = mo.GetPropertyValue("processorId").ToString();
			}
		}
		catch
		{
			// Any failure, including a null property whose ToString throws, returns a fixed
			// fallback ID instead of an exception.
			processorId = "SERVERZB56184A";			
		}
		return processorId;
	}

	public static string GetMACAddress()
	{
		ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
		ManagementObjectCollection moc = mc.GetInstances();
        string MACAddress = String.Empty;

        foreach (ManagementObject mo in moc)
        {
            // Only the first IP-enabled adapter's MAC is kept. If no adapter is IP-enabled, the
            // result stays empty.
            if (MACAddress.Equals(String.Empty))
            {
                if (Convert.ToBoolean(mo["IPEnabled"])) MACAddress = mo["MacAddress"].ToString();
                mo.Dispose();
            }
            // Strips colons, so "AA:BB:CC" becomes "AABBCC".
            MACAddress = MACAddress.Replace(":", string.Empty);
        }


        return MACAddress;
	}

	public static string GetMotherBoardID()
	{		
		string id = string.Empty;
		ManagementObjectSearcher mbs = new ManagementObjectSearcher(new SelectQuery("Win32_BaseBoard"));
		foreach (ManagementObject mo in mbs.Get())
		{
			// As with the processor, the last board wins. With no catch here, WMI errors reach the
			// caller.
			id = mo.GetPropertyValue("SerialNumber").ToString();
		}
		return id;
	}

	public static IPAddress GetMyIP()
	{
		using (WebClient Client = new WebClient())
        {
            try
            {
                // The regex takes the digits and dots between "My IP Address: " and the closing h1
                // tag. An empty match makes Parse throw, which leads to the loopback return.
                return LicenseConstants.myIp = IPAddress.Parse(Regex.Match(Client.DownloadString(LicenseConstants.myIpUrl), @"(?<=My IP Address: )[0-9.]*?(?=</h1>)", RegexOptions.Compiled).Value);
            }
            catch
            {
                return IPAddress.Loopback;
            }
        }		
	}
}
