using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using dormetro.db;
using qm.config;
using Xunit;

namespace qm.Tests.Data
{
	/// <summary>The InstallConfig program on the real scripts (site/resources).</summary>
	public class InstallConfigTest
	{
		public InstallConfigTest()
		{
			DataSite.Ready();
		}

		[Fact]
		public void CreatesTheDatabaseWithItsSeededRows()
		{
			Assert.True(File.Exists(DataSite.DefaultDb));
			DataCmd cmd = new DataCmd();
			cmd.Open("", DataSite.DefaultDb, "", "", "");
			Assert.Equal(1, cmd.SelectRawDataTable("SELECT * FROM SEQUENCE").Rows.Count);
			Assert.Equal(1, cmd.SelectRawDataTable("SELECT * FROM OPTIONS").Rows.Count);
			Assert.Equal(1, cmd.SelectRawDataTable("SELECT * FROM SMTPSETTING").Rows.Count);
			DataTable results = cmd.SelectRawDataTable("SELECT TESTRESULTID FROM TESTRESULT ORDER BY TESTRESULTID");
			Assert.Equal(new int[] {0, 1, 2}, Array.ConvertAll(results.Select(), delegate(DataRow r) { return Convert.ToInt32(r[0]); }));
			Assert.NotEmpty(cmd.SelectArrayList(new string[] {"USERID"}, new string[] {"BTUSER"},
				new string[] {"ACTIVE = "}, new string[] {"1"}));
			cmd.Close();
		}

		[Fact]
		public void RegistersDefaultAndLogs()
		{
			Database[] dbs = RegistryAccess.GetDatabases();
			// Mono gives key names back lower-cased once a process reads them from its store.
			Database db = Array.Find(dbs, delegate(Database d) { return d.Name.ToLower() == "default"; });
			Assert.NotNull(db);
			Assert.Equal(DataSite.DefaultDb, db.DataSource);
			Assert.Contains("Initial database successfully created",
				File.ReadAllText(Path.Combine(DataSite.RunFolder, "log/VrInternal.log")));
		}

		[Fact]
		public void UnderMonoASecondRunReplacesTheFileAndOneArgumentDoesNothing()
		{
			string run = Path.Combine(DataSite.RunFolder, "p1");
			string registry = Path.Combine(run, "registry");
			DataSite.WriteRegistry(run, registry);
			string db = Path.Combine(run, "db/Default.db");

			Assert.Equal(0, Mono(registry, db, DataSite.Scripts));
			ExecuteOn(db, "CREATE TABLE EXTRA (X INTEGER)");
			Assert.Equal(0, Mono(registry, db, DataSite.Scripts));
			Assert.Equal(0, ExecuteOn(db, "SELECT * FROM sqlite_master WHERE name = 'EXTRA'"));

			File.Delete(db);
			Assert.Equal(0, Mono(registry, db));
			Assert.False(File.Exists(db));
			string log = File.ReadAllText(Path.Combine(run, "log/VrInternal.log"));
			Assert.Equal(2, log.Split(new string[] {"Initial database successfully created"}, StringSplitOptions.None).Length - 1);
		}

		private static int ExecuteOn(string db, string sql)
		{
			DataCmd cmd = new DataCmd();
			cmd.Open("", db, "", "", "");
			int rows = sql.StartsWith("SELECT") ? cmd.SelectRawDataTable(sql).Rows.Count : cmd.ExecuteNonQuery(sql);
			cmd.Close();
			return rows;
		}

		private static int Mono(string registry, params string[] args)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono",
				"\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallConfig.exe") + "\" \"" + string.Join("\" \"", args) + "\"");
			psi.UseShellExecute = false;
			psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(psi))
			{
				p.WaitForExit();
				return p.ExitCode;
			}
		}
	}
}
