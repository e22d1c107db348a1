using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using dormetro.db;

namespace qm.Tests.Data
{
	/// <summary>
	/// One run folder per test run (data-run in the test output, made anew): Mono's registry
	/// store in it (MONO_REGISTRY_PATH, set here before anything reads the registry; Mono reads
	/// it on first use), the settings written by scripts/registry, and the "Default" database
	/// made by the InstallConfig program from site/resources. Tests that change data work
	/// on copies of that database.
	/// </summary>
	public static class DataSite
	{
		public static readonly string Root = FindRoot();
		public static readonly string RunFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data-run");
		public static readonly string Registry = Path.Combine(RunFolder, "registry");
		public static readonly string Scripts = Path.Combine(Root, "site/resources");
		public static readonly string DefaultDb = Path.Combine(RunFolder, "db/Default.db");

		static DataSite()
		{
			// Mono keeps the store it found at first use; the variable is put back afterwards so
			// that processes started later by other tests do not inherit this store.
			string outer = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			if (Directory.Exists(RunFolder))
				Directory.Delete(RunFolder, true);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
			WriteRegistry(RunFolder, Registry);
			RunInstallConfig(DefaultDb, Scripts);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", outer);
		}

		/// <summary>Makes sure the run folder is set up (call it before anything reads the registry).</summary>
		public static void Ready()
		{
		}

		/// <summary>Runs scripts/registry for a run folder into the given store.</summary>
		public static void WriteRegistry(string runFolder, string registry)
		{
			ProcessStartInfo psi = new ProcessStartInfo("bash", "scripts/registry \"" + runFolder + "\"");
			psi.WorkingDirectory = Root;
			psi.UseShellExecute = false;
			psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
			using (Process p = Process.Start(psi))
			{
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new InvalidOperationException("scripts/registry failed: " + p.ExitCode);
			}
		}

		/// <summary>Calls the InstallConfig program's entry point in this process.</summary>
		public static void RunInstallConfig(params string[] args)
		{
			Assembly.Load("InstallConfig").GetType("qm.InstallConfig.Entry")
				.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
				.Invoke(null, new object[] { args });
		}

		/// <summary>A DataCmd open on a fresh copy of the Default database.</summary>
		public static DataCmd OpenCopy()
		{
			string copy = Path.Combine(RunFolder, "db/copy-" + Guid.NewGuid().ToString("N") + ".db");
			File.Copy(DefaultDb, copy);
			DataCmd cmd = new DataCmd();
			cmd.Open("", copy, "", "", "");
			return cmd;
		}

		private static string FindRoot()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null && !File.Exists(Path.Combine(dir.FullName, "scripts/registry")))
				dir = dir.Parent;
			if (dir == null)
				throw new InvalidOperationException("scripts/registry not found above " + AppDomain.CurrentDomain.BaseDirectory);
			return dir.FullName;
		}
	}
}
