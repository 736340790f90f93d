/*
 * Checks the hardware lookups against the WMI repository file that WMI_REPOSITORY names, the IP
 * lookup against a page held in a temporary file, and the license paths against the configured
 * names. The environment variable and the LicenseConstants fields are process-wide, so each test
 * sets them itself before it calls.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace Network.Assembly.Tests;

public class ComputerDataControlTests
{
	/// <summary>
	/// Repository files are looked up beside the test assembly, and missing.txt is expected not to
	/// exist there.
	/// </summary>
	private static void UseRepository(string fileName) =>
		Environment.SetEnvironmentVariable("WMI_REPOSITORY", Path.Combine(AppContext.BaseDirectory, fileName));

	[Fact]
	public void ProcessorIdIsTheLastProcessorsOrFixedWithoutRepository()
	{
		UseRepository("wmi.txt");
		Assert.Equal("BFEBFBFF000906EA", ComputerDataControl.GetProcessorId());
		// With no repository file, GetProcessorId returns a fixed identifier instead of throwing,
		// unlike GetMotherBoardID below.
		UseRepository("missing.txt");
		Assert.Equal("SERVERZB56184A", ComputerDataControl.GetProcessorId());
	}

	[Fact]
	public void MACAddressIsTheFirstIPEnabledAdaptersWithoutColons()
	{
		UseRepository("wmi.txt");
		Assert.Equal("001A2B3C4D5E", ComputerDataControl.GetMACAddress());
	}

	[Fact]
	public void MotherBoardIDIsTheLastBoardsSerialAndErrorsReachTheCaller()
	{
		UseRepository("wmi.txt");
		Assert.Equal("MB-2002", ComputerDataControl.GetMotherBoardID());
		UseRepository("missing.txt");
		Assert.Throws<FileNotFoundException>(() => ComputerDataControl.GetMotherBoardID());
	}

	[Fact]
	public void MyIPIsReadFromThePageAndKeptOrLoopbackWhenThePageCantBeHad()
	{
		string page = Path.GetTempFileName();
		File.WriteAllText(page, "<h1>My IP Address: 203.0.113.7</h1>");
		// A file URI lets GetMyIP read the page from local disk, with no HTTP server running.
		LicenseConstants.myIpUrl = new Uri(page).AbsoluteUri;
		IPAddress expected = IPAddress.Parse("203.0.113.7");
		Assert.Equal(expected, ComputerDataControl.GetMyIP());
		Assert.Equal(expected, LicenseConstants.myIp);
		File.Delete(page);
		// Once the page is gone, GetMyIP returns loopback, but myIp keeps the last address that
		// was read.
		Assert.Equal(IPAddress.Loopback, ComputerDataControl.GetMyIP());
		Assert.Equal(expected, LicenseConstants.myIp);
	}
}

public class LicenseConstantsTests
{
	[Fact]
	public void LicensePathsFollowTheNamesThatTheProductHandsOn()
	{
		ModelConfigGeneric config = new ModelConfigGeneric { FolderNameAppData = "Example", licenseFileName = "license.lic" };
		LicenseConstants.licenseFolderName = config.FolderNameAppData;
		LicenseConstants.licenseFileName = config.licenseFileName;
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Example");
		Assert.Equal(folder, LicenseConstants.licenseFolderPath);
		Assert.Equal(Path.Combine(folder, "license.lic"), LicenseConstants.licenseFilePath);
	}
}
