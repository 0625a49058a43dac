/*
 * Starts a python3 http.server child process that serves a folder (stubs/ads under the project
 * root by default) on a loopback port. It waits until the server accepts connections, then sets
 * WWW_HOST so every WWW request goes to it. Dispose clears the setting and kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>Serves a folder on a free loopback port and points the engine's WWW_HOST setting at it.</summary>
sealed class AdServer : IDisposable
{
    public static readonly string Root = FindRoot(AppContext.BaseDirectory);
    readonly Process server;

    public AdServer(string folder = null)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{folder ?? Path.Combine(Root, "stubs", "ads")}\"")
        { RedirectStandardError = true, RedirectStandardOutput = true });
        // Polls up to 100 times, 50 ms apart (about five seconds), and carries on even if no
        // connection ever succeeds.
        for (var tries = 0; tries < 100; tries++, Thread.Sleep(50))
            try { new TcpClient("127.0.0.1", port).Dispose(); break; } catch (SocketException) { }
        Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("WWW_HOST", null);
        server.Kill();
        server.WaitForExit();
    }

    static string FindRoot(string dir) => File.Exists(Path.Combine(dir, "Game.csproj")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
}
