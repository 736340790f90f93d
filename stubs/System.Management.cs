// Stand-in for Windows Management Instrumentation (System.Management), which only Windows has.
// It serves the instances of a class from the repository file that WMI_REPOSITORY names, one
// instance a line: Class;Property=Value;Property=Value. Names match without regard to case.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management;

public class SelectQuery(string className)
{
	internal string className = className;
}

public class ManagementObjectSearcher(SelectQuery query)
{
	public ManagementObjectCollection Get() => new ManagementClass(query.className).GetInstances();
}

public class ManagementClass(string className)
{
	public ManagementObjectCollection GetInstances() => new ManagementObjectCollection(
		File.ReadLines(Environment.GetEnvironmentVariable("WMI_REPOSITORY"))
			.Select(line => line.Split(';'))
			.Where(fields => fields[0].Equals(className, StringComparison.OrdinalIgnoreCase))
			.Select(fields => new ManagementObject(fields.Skip(1)))
			.ToList());
}

public class ManagementObjectCollection(List<ManagementObject> objects)
{
	public IEnumerator<ManagementObject> GetEnumerator() => objects.GetEnumerator();
}

public class ManagementObject(IEnumerable<string> fields) : IDisposable
{
	private Dictionary<string, string> properties = fields
		.Select(field => field.Split('=', 2))
		.ToDictionary(pair => pair[0], pair => pair[1], StringComparer.OrdinalIgnoreCase);

	public object this[string propertyName] => GetPropertyValue(propertyName);

	public object GetPropertyValue(string propertyName) => properties[propertyName];

	public void Dispose() { }
}
