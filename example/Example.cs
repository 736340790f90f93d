/*
 * Copies the product's license folder and file names into LicenseConstants, then prints the
 * license path, three hardware identifiers and the public IP address.
 */
#:project ../src
using System;
using Network.Assembly;

ModelConfigGeneric config = new ModelConfigGeneric { NameSoftware = "Example", FolderNameAppData = "Example", licenseFileName = "license.lic" };
LicenseConstants.licenseFolderName = config.FolderNameAppData;
LicenseConstants.licenseFileName = config.licenseFileName;
Console.WriteLine($"License file: {LicenseConstants.licenseFilePath}");
Console.WriteLine($"Processor id: {ComputerDataControl.GetProcessorId()}");
Console.WriteLine($"MAC address: {ComputerDataControl.GetMACAddress()}");
Console.WriteLine($"Motherboard id: {ComputerDataControl.GetMotherBoardID()}");
// An optional first argument replaces the page that GetMyIP reads, such as the prefix that
// IpPage.cs serves.
if (args.Length > 0)
	LicenseConstants.myIpUrl = args[0];
Console.WriteLine($"GetMyIP: {ComputerDataControl.GetMyIP()}");
Console.WriteLine($"myIp: {LicenseConstants.myIp}");
