// Stand-in for the outside what-is-my-ip page. It answers every request on the prefix given as
// its first argument with the address that the request came from:
// dotnet run stubs/IpPage.cs -- http://127.0.0.1:8080/
using System.Net;
using System.Text;

HttpListener listener = new HttpListener();
listener.Prefixes.Add(args[0]);
listener.Start();
while (true)
{
	HttpListenerContext context = listener.GetContext();
	byte[] page = Encoding.UTF8.GetBytes($"<h1>My IP Address: {context.Request.RemoteEndPoint.Address}</h1>");
	context.Response.OutputStream.Write(page);
	context.Response.Close();
}
