using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// Starts the web application with scripts/start --background in a run folder of its own,
	/// on free ports, and stops it with scripts/start --stop. Once it answers, the test-only sign-in
	/// page (TestSignIn.aspx), which is never part of site/, is written into the run site.
	/// </summary>
	public sealed class SiteFixture : IDisposable
	{
		public readonly string Root;
		public readonly string RunFolder;
		public readonly string BaseUrl;
		private readonly int port;
		private readonly int fcgiPort;

		public SiteFixture()
		{
			Root = qm.Tests.Data.DataSite.Root;
			RunFolder = Path.Combine(Path.GetTempPath(), "qm-http-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			port = FreePort();
			fcgiPort = FreePort();
			while (fcgiPort == port)
			{
				fcgiPort = FreePort();
			}
			BaseUrl = "http://127.0.0.1:" + port + "/";

			string output;
			int code = Start("--background", out output);
			if (code != 0)
			{
				throw new InvalidOperationException("scripts/start --background failed (" + code + "):\n" + output);
			}
			File.WriteAllText(Path.Combine(RunFolder, "site", TestSignIn.FileName), TestSignIn.Markup);
		}

		public SiteClient Client()
		{
			return new SiteClient(BaseUrl);
		}

		/// <summary>Opens the run site's database, as the pages open it.</summary>
		public dormetro.db.DataCmd OpenDb()
		{
			qm.Tests.Data.DataSite.Ready();
			dormetro.db.DataCmd cmd = new dormetro.db.DataCmd();
			cmd.Open("", Path.Combine(RunFolder, "db", "Default.db"), "", "", "");
			return cmd;
		}

		public void Dispose()
		{
			string output;
			Start("--stop", out output);
			try
			{
				Directory.Delete(RunFolder, true);
			}
			catch (IOException)
			{
			}
		}

		private int Start(string mode, out string output)
		{
			ProcessStartInfo psi = new ProcessStartInfo("bash", "scripts/start " + mode);
			psi.WorkingDirectory = Root;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.EnvironmentVariables["QM_RUN"] = RunFolder;
			psi.EnvironmentVariables["QM_PORT"] = port.ToString();
			psi.EnvironmentVariables["QM_FCGI_PORT"] = fcgiPort.ToString();
			// The site's own task folder and runner log, whatever another test set in this process.
			psi.EnvironmentVariables["QM_TASK_FOLDER"] = Path.Combine(RunFolder, "tasks");
			psi.EnvironmentVariables["QM_RUNNER_LOG"] = Path.Combine(RunFolder, "log/testrunner.log");
			// The test build already made the assemblies; use them when they are all here.
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			if (File.Exists(Path.Combine(bin, "qm.dll")) && File.Exists(Path.Combine(bin, "InstallConfig.exe"))
				&& File.Exists(Path.Combine(bin, "System.Data.SQLite.dll")))
			{
				psi.EnvironmentVariables["QM_NO_BUILD"] = "1";
				psi.EnvironmentVariables["QM_BIN"] = bin;
			}
			using (Process p = Process.Start(psi))
			{
				System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
				string text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				output = text + err.Result;
				return p.ExitCode;
			}
		}

		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint) l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture>
	{
	}
}
