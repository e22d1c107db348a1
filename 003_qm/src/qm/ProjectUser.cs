/*
 * Keeps the set of users linked to a project in the PROJECTUSER table. Get reads the linked user
 * ids, Update replaces the whole set and Delete removes it. All three use the comm object
 * inherited from DataItem, so SetDataCmd must run first.
 */
using System.Data.SqlClient;
using qm.db;

namespace qm
{
  public class ProjectUser : DataItem
  {
    private int projectId;
    private int userId;
    private QM ds = new QM();

    public ProjectUser()
    {
      projectId = 0;
      userId = 0;
    }

    public ProjectUser( int projId, int uId )
    {
      projectId = projId;
      userId = uId;
    }

    public int[] Get( int projId )
    {
      // The matching rows are loaded into the PROJECTUSER table of ds, and their USERID values are
      // copied out in row order.
      comm.SelectDataSet(ds, false, new string[] {"PROJECTID", "USERID"},
        new string[] {"PROJECTUSER"}, new string[] {"PROJECTID = "}, 
        new string[] {string.Format( "{0}", projId )}, new string[] {}, "PROJECTUSER", 
        true, true);

      int[] users = new int[ds.PROJECTUSER.Rows.Count];
      for (int i = 0; i < users.Length; i++)
        users[i] = ds.PROJECTUSER[i].USERID;

      return users;
    }

    public bool Update( int projId, int[] users )
    {
      // Every existing link is deleted before the inserts, so the array passed in becomes the
      // complete set, and an empty array leaves the project with no users.
      string sql = "DELETE FROM PROJECTUSER WHERE PROJECTID = " + projId;
      comm.ExecuteNonQuery( sql );

      string cmd = "INSERT INTO PROJECTUSER (PROJECTID, USERID) " +
        "VALUES ( {0}, {1} )";

      for ( int i = 0; i < users.Length; i++ )
      {
        string sql2 = string.Format(cmd, projId, users[i]);

        // A negative result stops the loop and returns false, and rows inserted up to that point
        // stay in place.
        if (comm.ExecuteNonQuery(sql2) < 0)
          return false;
      }

      return true;
    }

    public bool Delete( int projId )
    {
      string sql = "DELETE FROM PROJECTUSER WHERE PROJECTID = " + projId;
      if (comm.ExecuteNonQuery(sql) < 0)
        return false;

      return true;
    }

    public int ProjectId
    {
      get
      {
        return projectId;
      }
      set
      {
        projectId = value;
      }
    }

    public int UserId
    {
      get
      {
        return userId;
      }
      set
      {
        userId = value;
      }
    }
  }
}
