using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using LoginManager;

namespace LoginManager.Tests;

// Starts the web service's stand-in on a free loopback port, as the README does, and opens the contract on it.
public sealed class StandInFixture : IDisposable
{
    readonly Process process;
    readonly ChannelFactory<AlrorelLoginManagerSoap> factory;

    public AlrorelLoginManagerSoap Service { get; }

    public StandInFixture()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string root = AppContext.BaseDirectory;
        // Walks up from the test output folder to the folder holding LoginManager.slnx, which
        // contains stubs/LoginManagerService.
        while (!File.Exists(Path.Combine(root, "LoginManager.slnx")))
            root = Path.GetDirectoryName(root);
        string configuration = typeof(StandInFixture).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration;
        string url = $"http://127.0.0.1:{port}";
        process = Process.Start("dotnet", ["run", "--project", Path.Combine(root, "stubs", "LoginManagerService"),
            "--no-build", "--configuration", configuration, "--urls", url]);

        using var http = new HttpClient();
        var deadline = DateTime.Now.AddSeconds(60);
        // Polls every 250 ms for up to 60 seconds, giving up sooner if the process exits.
        while (!Answers(http, url + "/LoginManager.asmx?wsdl"))
        {
            if (DateTime.Now > deadline || process.HasExited)
                throw new InvalidOperationException("The stand-in did not start at " + url);
            Thread.Sleep(250);
        }
        factory = new ChannelFactory<AlrorelLoginManagerSoap>(new BasicHttpBinding(), new EndpointAddress(url + "/LoginManager.asmx"));
        Service = factory.CreateChannel();
    }

    static bool Answers(HttpClient http, string url)
    {
        try
        {
            // Connection failures surface as AggregateException from Result and count as not
            // answering yet.
            return http.GetAsync(url).Result.IsSuccessStatusCode;
        }
        catch (AggregateException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        factory.Abort();
        // Kill(true) ends the whole process tree, including the service process that dotnet run
        // started.
        process.Kill(true);
        process.Dispose();
    }
}
