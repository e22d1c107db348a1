using System;
using System.Web;
using System.Web.SessionState;

namespace qm 
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// Loaded once per application instance by InitGlobal; callers should go through
		/// GetFeatures so it is loaded before use.
		/// </summary>
		private Licensing.Features features;


		bool m_bNeedInit = true;

		public Global()
		{
			InitGlobal();
		}

		void InitGlobal()
		{
			InitializeComponent();
			int nQMsem_id = 0xF0000;
			features = new Licensing.Features();
			features.SetProduct( nQMsem_id );
			features.Load();

			// Cleared once the licence has loaded, so a failure in the string table step below
			// does not make GetFeatures run the whole setup again.
			m_bNeedInit = false;

			try
			{
				System.Reflection.Assembly asem = System.Reflection.Assembly.GetExecutingAssembly();
				string strPath = asem.CodeBase;
				strPath = strPath.Substring( 0, 1+strPath.LastIndexOf( "/" ) );
				// Any failure here is swallowed, so the application still starts without a string
				// table.
				dormetro.WebPages.VrPage.InitStringTable( strPath );
			}
			catch{}
		}



		public Licensing.Features GetFeatures()
		{
			if( m_bNeedInit ) //under VS global.asax might be executed first under some conditions
				InitGlobal(); //so need to check here, not just in constructor
			return features;
		}

		protected void InitializeUserCounter()
		{
			CachedData.Set( "NumUsers", 0 );
		}

		protected void Cleanup()
		{			
			try
			{
				string relPath = "staging";
				string absPath = Server.MapPath( relPath );
				// Recursive delete of the whole staging folder; errors such as a missing folder
				// are ignored. The folder is then made again, empty, for ReportView's images.
				System.IO.Directory.Delete( absPath, true );
				System.IO.Directory.CreateDirectory( absPath );
			}
			catch
			{
			}
		}

		protected void Application_Start(Object sender, EventArgs e)
		{		
			try
			{
				InitializeUserCounter();
				// Created unowned and kept in application state under the same name so requests
				// can share it.
				System.Threading.Mutex mtxRead = new System.Threading.Mutex( false, "VrReadLock" );
				Application[ "VrReadLock" ] = mtxRead;

				VrUtils.LogMessage();
			}
			catch( Exception ex ) 
			{
				VrUtils.LogMessage( ex );
			}
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{
		}

		protected void Application_PreRequestHandlerExecute(Object sender, EventArgs e)
		{
			if( Context.Session != null && Session[ "Username" ] != null )
			{
				string uName = ((string)Session[ "Username"] );
				string s = (string)System.Web.HttpContext.Current.Cache[ uName ];
			}
		} 

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{
		}

		protected void Session_End(Object sender, EventArgs e)
		{
			try
			{				
				// The connection is closed first so that a failure reading the counter below
				// cannot leave it open.
				dormetro.db.DataCmd dcT = (dormetro.db.DataCmd)Session[ "DataCmd" ];
				if( dcT != null )
					dcT.Close();

				int nCU = (int)qm.CachedData.Get( "NumUsers" );
				// The count never goes below zero, and staging is cleared only when this session
				// was the last one, e.g. 1 becomes 0.
				if( nCU >= 1 )
				{
					qm.CachedData.Set( "NumUsers", nCU - 1 );
				}
				if( nCU == 1 )
				{
					Cleanup();
				}
			}
			catch( Exception ex )
			{
				VrUtils.LogMessage( ex );
			}
		}

		protected void Application_End(Object sender, EventArgs e)
		{
			try
			{
				InitializeUserCounter();				
				Cleanup();
			}
			catch( Exception ex )
			{
				VrUtils.LogMessage( ex  );
			}
		}
			
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}

}
