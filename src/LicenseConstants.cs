/*
 * Holds process-wide licensing settings as mutable statics: server URL, product ID, IP lookup
 * page, API key and license file location. It also keeps the last fetched public IP and a hardware
 * ID.
 */
using System;
using System.IO;
using System.Net;

namespace Network.Assembly;


public static class LicenseConstants
{
	public static string myServerUrl { get; set; } = String.Empty;
	public static string myServerProductId { get; set; } = String.Empty;
	public static string myIpUrl { get; set; } = "https://www.ip-adress.com/what-is-my-ip-address";

	public static string myServerApiKey = "YOUR_API_KEY";

	public static String licenseFolderName { get; set; } = String.Empty;

	/// <summary>
	/// Both paths are computed from licenseFolderName and licenseFileName each time they are read.
	/// </summary>
	public static string licenseFolderPath => Path.Combine(
		Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
		licenseFolderName);

	public static string licenseFileName { get; set; } = String.Empty;

	/// <summary>
	/// With empty folder and file names, Path.Combine yields the LocalApplicationData folder
	/// itself.
	/// </summary>
	public static String licenseFilePath => Path.Combine(licenseFolderPath, licenseFileName);

	public static IPAddress myIp;
	public static string myHWID = String.Empty;
}
