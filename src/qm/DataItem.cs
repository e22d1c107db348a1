/*
 * Base for data items: a derived object gets its DataCmd through SetDataCmd and queries the
 * database with it, and a static helper loads localized strings for the culture VrUtils reports.
 */
using System.Data;
using System.Resources;
using System.Reflection;

using dormetro.db;


namespace qm
{
	/// <summary>
	/// Base class for data items that work through a data command.
	/// </summary>
	public class DataItem
	{
		protected DataCmd comm;

		public DataItem()
		{
		}

		public virtual void SetDataCmd(DataCmd dataCmd)
		{
			comm = dataCmd;
		}


		public bool IsSystemObject(int objectType, int objectId)
		{
			string selectSql = string.Format(
				"SELECT COUNT(*) FROM SYSTEMOBJECT WHERE OBJECTTYPE = {0} AND OBJECTID = {1}",
				objectType, objectId);

			// Needs SetDataCmd to have run first; COUNT(*) is read from the first cell of the only
			// row and cast to long.
			DataTable dt = comm.SelectRawDataTable(selectSql);

			long count = (long)dt.Rows[0][0];

			if (count > 0)
				return true;
			else
				return false;
		}

		#region Message localization

		public static string GetString(string id)
		{
			ResourceManager msgs = new ResourceManager("qm.Common.App", Assembly.GetExecutingAssembly());

			return msgs.GetString(id, VrUtils.GetCultureInfo());
		}

		#endregion Message localization

		private QM ds = new QM();
	}
}
