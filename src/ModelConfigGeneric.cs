/*
 * Settings holder for one licensed application: its name, server and product ID, AppData folder
 * and license file names, executable path, and three colour strings.
 */
namespace Network.Assembly;

public class ModelConfigGeneric
{
	public string NameSoftware { get; set; }
	public string ServerUrl { get; set; }
	public string ProductID { get; set; }
	public string FolderNameAppData { get; set; }
	public string licenseFileName { get; set; }
	public string PathExecutable { get; set; }
	public string ColorPrimary { get; set; }
	public string ColorSecondary { get; set; }
	public string ColorLimparColar { get; set; }
}
