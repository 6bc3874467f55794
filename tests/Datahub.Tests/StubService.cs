/*
 * Starts the stub web service once for every test in the "Stub" collection and stops it when they
 * finish. It finds the solution folder, starts the stub's dll with dotnet on a free local port,
 * waits until the port accepts connections, and then sets http_proxy so that the program's
 * requests go to the stub.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Datahub.Tests
{
    /// <summary>
    /// Starts the stand-in web service that the test run built from stubs/, on a free port of this
    /// machine, and points the program's HttpClient at it through http_proxy.
    /// </summary>
    public sealed class StubService : IDisposable
    {
        private readonly Process _process;

        public StubService()
        {
            // Climbs from the test output folder until it finds the folder that holds
            // Datahub.slnx.
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "Datahub.slnx")))
            {
                root = root.Parent;
            }
            // bin.Parent.Name is the build configuration folder above net10.0, so the stub is
            // taken from the same configuration as the tests.
            var dll = Path.Combine(root.FullName, "stubs", "DatahubStub", "bin", bin.Parent.Name, "net10.0", "DatahubStub.dll");

            // Port 0 lets the system choose a free port. The listener only reads that number and
            // then releases the port for the stub.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + port + " --Logging:LogLevel:Default=Warning")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dll),
            });
            // The loop stops at the first connection that succeeds. The filter lets up to 100
            // failures pass, about 20 seconds at 200 ms each, and after that the SocketException
            // escapes and the fixture fails.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(200);
                }
            }
            // This is set only once the port answers, so no test request is sent before the stub
            // can serve it.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // Kill ends the stub process, which otherwise would keep running after the test run.
            _process.Kill();
            _process.Dispose();
        }
    }

    /// <summary>
    /// xUnit makes one StubService for all classes in this collection and runs those classes one at
    /// a time, so they share a single service and proxy setting.
    /// </summary>
    [CollectionDefinition("Stub")]
    public class StubCollection : ICollectionFixture<StubService>
    {
    }
}
