using System;
using System.Collections;
using System.Data;
using dormetro.db;
using Xunit;

namespace qm.Tests.Data
{
	/// <summary>DataCmd's rules, each on its own copy of the Default database.</summary>
	public class DataCmdTest : IDisposable
	{
		private readonly DataCmd cmd = DataSite.OpenCopy();

		public DataCmdTest()
		{
			cmd.ExecuteNonQuery("INSERT INTO STATUS (STATUSID, STATUSNAME, STATUSDESC, ACTIVE) VALUES (901, 'Alpha', 'a', 1)");
			cmd.ExecuteNonQuery("INSERT INTO STATUS (STATUSID, STATUSNAME, STATUSDESC, ACTIVE) VALUES (902, 'Beta', 'b', 0)");
		}

		public void Dispose()
		{
			cmd.Close();
		}

		[Fact]
		public void SelectArrayListKeepsRowsApartAndBindsEachCondition()
		{
			ArrayList rows = cmd.SelectArrayList(new string[] {"STATUSID", "STATUSNAME"}, new string[] {"STATUS  "},
				new string[] {"STATUSNAME = ", " AND ACTIVE = "}, new string[] {"Alpha", "1"});
			Assert.Single(rows);
			Assert.Equal("901", ((ArrayList)rows[0])[0].ToString());
		}

		[Fact]
		public void SelectArrayListByIdGivesOneFlatRow()
		{
			ArrayList row = cmd.SelectArrayList(new string[] {"StatusId", "StatusName"}, new string[] {"Status   "},
				new string[] {"StatusId   = "}, new string[] {"902"}, 0);
			Assert.Equal(new string[] {"902", "Beta"}, new string[] {row[0].ToString(), row[1].ToString()});
		}

		[Fact]
		public void SelectDataSetFillsTheNamedTable()
		{
			QM ds = Select("STATUS", "STATUSID = ", "901");
			Assert.Equal(1, ds.Tables["STATUS"].Rows.Count);
			Assert.Equal("Alpha", ds.Tables["STATUS"].Rows[0]["STATUSNAME"]);
		}

		[Fact]
		public void InsertTakesTheNextSequenceNumberAsId()
		{
			long last = Convert.ToInt64(cmd.SelectRawDataTable("SELECT STATUS FROM SEQUENCE").Rows[0][0]);
			QM ds = new QM();
			ds.Tables["STATUS"].Rows.Add(0, "Gamma", "g", 1);
			long id = cmd.Insert(ds, "STATUS", new string[] {"STATUSID", "STATUSNAME", "STATUSDESC", "ACTIVE"},
				new string[] {"", "", "", ""});
			Assert.Equal(last + 1, id);
			Assert.Equal(id, Convert.ToInt64(cmd.SelectRawDataTable("SELECT STATUS FROM SEQUENCE").Rows[0][0]));
			Assert.Equal("Gamma", Select("STATUS", "STATUSID = ", id.ToString()).Tables["STATUS"].Rows[0]["STATUSNAME"]);
		}

		[Fact]
		public void UpdateWritesTheChangedRow()
		{
			QM ds = Select("STATUS", "STATUSID = ", "901");
			ds.Tables["STATUS"].Rows[0]["STATUSNAME"] = "Renamed";
			Assert.Equal(1, cmd.Update(ds, "STATUS", new string[] {"STATUSNAME"}, new string[] {""},
				new string[] {"STATUSID = "}, new string[] {"901"}, true, true));
			Assert.Equal("Renamed", Select("STATUS", "STATUSID = ", "901").Tables["STATUS"].Rows[0]["STATUSNAME"]);
			Assert.Equal("Beta", Select("STATUS", "STATUSID = ", "902").Tables["STATUS"].Rows[0]["STATUSNAME"]);
		}

		[Fact]
		public void UpdateWritesTheRowsBytesForTheBinaryMarker()
		{
			cmd.ExecuteNonQuery("INSERT INTO TESTRUN (TESTRUNID, TESTID, RESULTFILE) VALUES (901, 1, X'00')");
			QM ds = Select("TESTRUN", "TESTRUNID = ", "901");
			ds.Tables["TESTRUN"].Rows[0]["RESULTFILE"] = new byte[] {1, 2, 3};
			cmd.Update(ds, "TESTRUN", new string[] {"RESULTFILE"}, new string[] {"binary"},
				new string[] {"TESTRUNID = "}, new string[] {"901"}, true, true);
			Assert.Equal(new byte[] {1, 2, 3}, Select("TESTRUN", "TESTRUNID = ", "901").Tables["TESTRUN"].Rows[0]["RESULTFILE"]);
		}

		[Fact]
		public void DeleteRemovesTheDeletedRow()
		{
			QM ds = Select("STATUS", "STATUSID = ", "902");
			ds.Tables["STATUS"].Rows[0].Delete();
			Assert.Equal(1, cmd.Delete(ds, "STATUS", new string[] {"STATUSID = "}, new string[] {"902"}, true, true));
			Assert.Equal(0, Select("STATUS", "STATUSID = ", "902").Tables["STATUS"].Rows.Count);
			Assert.Equal(1, Select("STATUS", "STATUSID = ", "901").Tables["STATUS"].Rows.Count);
		}

		private QM Select(string table, string condition, string value)
		{
			return cmd.SelectDataSet(new QM(), false, new string[] {"*"}, new string[] {table},
				new string[] {condition}, new string[] {value}, new string[0], table, true, true);
		}
	}
}
