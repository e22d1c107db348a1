/*
 * Base class for data classes that run SQL through a command object handed in by SetDataCmd;
 * IsSystemObject counts matching SYSTEMOBJECT rows and GetString reads a localized string from the
 * qm.Common.App resources.
 */
using System.Text;
using System.Web;
using System.Data;
using System.Xml.XPath;
using System.Resources;
using System.Reflection;
using qm.db;

namespace qm
{
  public class DataItem
  {
    protected DataCmd comm;
    private QM ds = new QM();

    public DataItem()
    {
    }

    /// <summary>
    /// The constructor leaves comm null, so this must be called before IsSystemObject or any
    /// derived query.
    /// </summary>
    public virtual void SetDataCmd( DataCmd dataCmd )
    {
      comm = dataCmd;
    }

    public bool IsSystemObject( int objectType, int objectId )
    {
      string cmd = string.Format(
        "SELECT COUNT(*) FROM SYSTEMOBJECT " +
        "WHERE OBJECTTYPE = {0} AND OBJECTID = {1}", objectType, objectId);

      DataTable dt = comm.SelectRawDataTable( cmd );
      // The cast expects COUNT(*) to arrive as a 64-bit value; any other boxed type throws
      // InvalidCastException.
      long count = (long) dt.Rows[0][0];

      if ( count == 0 )
        return false;

      return true;
    }

    public static string GetString( string id )
    {
      ResourceManager rm = new ResourceManager(
        "qm.Common.App", Assembly.GetExecutingAssembly() );

      string str = rm.GetString( id, VrUtils.GetCultureInfo() );

      return str;
    }
  }
}
