/*
 * Starts the setup executable under mono as a child process, with its http_proxy pointed at a
 * local python3 web server on a loopback port, the repository's stubs/bin first on PATH, and its
 * logs going to a temp folder unique to each instance. The constructor creates that folder and,
 * given a folder to serve, starts the server and waits for it. Run and RunUntilLogged both launch
 * through Start and read the result through Log. Dispose stops the server and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BELDAFEN.Tests
{
    /// <summary>
    /// Runs the built setup program under mono, as stubs/start-setup does: the download stand-in
    /// (stubs/www-server.py over a folder) as its HTTP proxy, and stubs/bin first on PATH. Its log
    /// and the stand-ins' logs go to Dir.
    /// </summary>
    internal sealed class SetupRun : IDisposable
    {
        internal static readonly string Repo = FindRepo();
        internal static readonly string Www = Path.Combine(Repo, "stubs", "www");
        /// <summary>
        /// A new GUID for each instance keeps the logs of separate instances apart.
        /// </summary>
        internal readonly string Dir = Path.Combine(Path.GetTempPath(), "setuprun-" + Guid.NewGuid().ToString("N"));
        internal readonly int Port = FreePort();
        private readonly Process server;

        /// <summary>
        /// With www null, the proxy address answers nothing, as when the site can't be reached.
        /// </summary>
        internal SetupRun(string www)
        {
            Directory.CreateDirectory(Dir);
            if (www == null)
            {
                return;
            }

            // Paths are wrapped in double quotes so spaces in them survive; the server keeps
            // running until Dispose.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Repo, "stubs", "www-server.py") + "\" " + Port + " \"" + www + "\"") { UseShellExecute = false });
            // Polls at most 100 times, 100 ms apart, so about 10 seconds; if the port never
            // answers, the constructor still returns.
            for (int i = 0; i < 100 && !Answers(); i++)
            {
                Thread.Sleep(100);
            }
        }

        internal string Log
        {
            get
            {
                string path = Path.Combine(Dir, "X1Setup.log");
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
        }

        internal Process Start(string envSetting, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "X1SearchSetup.exe") + "\" LOGPATH=" + Dir + " " + string.Join(" ", args));
            info.UseShellExecute = false;
            info.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
            info.EnvironmentVariables["PATH"] = Path.Combine(Repo, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH");
            info.EnvironmentVariables["STUB_LOG_DIR"] = Dir;
            if (envSetting != null)
            {
                // For "LANG=C", LANG is set to "C"; only the text between the first and second '='
                // becomes the value.
                string[] pair = envSetting.Split('=');
                info.EnvironmentVariables[pair[0]] = pair[1];
            }
            return Process.Start(info);
        }

        /// <summary>
        /// Runs the program to its end and returns its exit code.
        /// </summary>
        internal int Run(params string[] args)
        {
            using (Process p = Start(null, args))
            {
                // 120000 ms is two minutes; on timeout the log so far goes into the exception
                // message.
                if (!p.WaitForExit(120000))
                {
                    p.Kill();
                    throw new TimeoutException("setup did not end: " + Log);
                }
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Runs the program (a window) until its log holds the text, then ends it.
        /// </summary>
        internal bool RunUntilLogged(string text, params string[] args)
        {
            using (Process p = Start(null, args))
            {
                // At most 1200 polls of 100 ms, about two minutes, ending early once the text
                // appears or the program exits by itself.
                for (int i = 0; i < 1200 && !Log.Contains(text) && !p.HasExited; i++)
                {
                    Thread.Sleep(100);
                }
                if (!p.HasExited)
                {
                    p.Kill();
                }
                // The log is read again after the kill, so text written just before the end still
                // counts.
                return Log.Contains(text);
            }
        }

        private bool Answers()
        {
            try
            {
                // A connection succeeds once the server listens; a refused one raises
                // SocketException, which counts as not ready yet.
                using (new TcpClient("127.0.0.1", Port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepo()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the build output folder; at the file system root Parent is null, so if
            // the file is never found this loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "BELDAFEN.slnx")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
            }
            Directory.Delete(Dir, true);
        }
    }
}
