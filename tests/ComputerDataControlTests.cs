using System;
using System.IO;
using Xunit;

namespace Network.Assembly.Tests;

public class ComputerDataControlTests
{
	private static void UseRepository(string fileName) =>
		Environment.SetEnvironmentVariable("WMI_REPOSITORY", Path.Combine(AppContext.BaseDirectory, fileName));

	[Fact]
	public void ProcessorIdIsTheLastProcessorsOrFixedWithoutRepository()
	{
		UseRepository("wmi.txt");
		Assert.Equal("BFEBFBFF000906EA", ComputerDataControl.GetProcessorId());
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
}
