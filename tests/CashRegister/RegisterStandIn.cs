/*
 * Starts CashRegister.dll with dotnet, gives it a new state file in the temp folder and reads the
 * TCP port from its first output line. Tests reach it through Config or Connect, and Dispose kills
 * the process and deletes the state file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ixledex.CashRegister.Offline;
using Ixledex.CashRegisterComm;

namespace Tests.CashRegister
{
    /// <summary>
    /// Runs the register stand-in (stubs/CashRegister) on a free loopback port with its own state file.
    /// </summary>
    public sealed class RegisterStandIn : IDisposable
    {
        private readonly Process process;

        public RegisterStandIn(params string[] options)
        {
            StatePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var startInfo = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "CashRegister.dll"));
            // --state always comes first. Any options replace the default --port 0, so callers
            // that need TCP must pass --port themselves.
            foreach (var argument in new[] { "--state", StatePath }.Concat(options.Length == 0 ? new[] { "--port", "0" } : options))
                startInfo.ArgumentList.Add(argument);
            process = Process.Start(startInfo);
            // Blocks until the first output line. Only a line of the form "tcp <port>" sets Port;
            // otherwise it stays 0.
            var ready = process.StandardOutput.ReadLine();
            if (ready != null && ready.StartsWith("tcp "))
                Port = int.Parse(ready.Substring(4));
        }

        public string StatePath { get; }
        public int Port { get; }

        public TcpClientConfig Config => new TcpClientConfig { Host = "localhost", Port = Port };

        public IOfflineProxy Connect() => OfflineProxyHandler.Instance.Setup(new TcpClientComm(Config), null, null, null);

        public void Dispose()
        {
            process.Kill();
            // Waits for exit before the state file is deleted.
            process.WaitForExit();
            File.Delete(StatePath);
        }
    }
}
