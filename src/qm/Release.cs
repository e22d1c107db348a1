/*
 * Reads and maintains RELEASE rows through the inherited comm, mapping them to Release objects
 * through the typed QM data set. A release belongs to a project through projId and is retired by
 * setting ACTIVE to 0, not removed. Loaders query into the instance's ds and copy rows into new
 * Release objects, each given the same comm. Add, Update and Delete act on this object's own
 * releaseId, projId and name, so they need an object built by a loader or filled in through the
 * properties.
 */
using System;
using System.Data;
using dormetro.db;

namespace qm
{
	/// <summary>
	/// Summary description for Release.
	/// </summary>
	public class Release : DataItem
	{
		private int releaseId;
		private int projId;
		private String releaseName;
		private String releaseDesc;
		/// <summary>
		/// Only GetFromKey sets this field; the list loaders and constructors leave it at 0.
		/// </summary>
		private int active;

		/// <summary>
		/// Column headings for the five columns ViewRelease returns, in the same order.
		/// </summary>
		public static String[] releaseFields = new String[] { "ID", "Release Name", "Description", "Project Name", "Active" };
		private QM ds = new QM();

		public Release(int pId, String name, String desc)
		{
			projId = pId ;
			releaseName = name ;
			releaseDesc = desc ;
		}

		public Release()
		{
			
		}

		/// <summary>
		/// Passes ds to the query and reads its first RELEASE row. A missing rId makes that read
		/// throw.
		/// </summary>
		public Release GetFromKey(int rId)
		{
			Release rel = null;
			comm.SelectDataSet(ds, false, new String[]{"RELEASEID","PROJID","RELEASENAME","RELEASEDESC","ACTIVE"}, new String[]{"RELEASE  "}, new String[]{"RELEASEID=  "}, new String[]{rId.ToString()}, new String[0], "RELEASE", true, true);
			rel = new Release(ds.RELEASE[0].PROJID, ds.RELEASE[0].RELEASENAME, ds.RELEASE[0].RELEASEDESC);
			rel.releaseId = ds.RELEASE[0].RELEASEID;
			rel.active = ds.RELEASE [0].ACTIVE;
			rel.SetDataCmd(comm);
			return rel;
		}

		/// <summary>
		/// Returns every release, inactive ones included, since the only condition is ReleaseId
		/// &lt;&gt; -1. Active stays 0 on the results.
		/// </summary>
		public Release[] GetAll()
		{
			Release[] release = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"ReleaseId","ProjId","ReleaseName","ReleaseDesc"}, new String[]{"Release"},new String[]{"ReleaseId <> "},new String[]{"-1"}, new String[0], "RELEASE", true, true);
			release = new Release[ds.RELEASE.Rows.Count];

			for (int i=0; i<release.Length; i++)
			{
				release[i] = new Release(ds.RELEASE[i].PROJID, ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				release[i].releaseId = ds.RELEASE[i].RELEASEID;
				release[i].SetDataCmd(comm);
			}
			return release;
		}

		/// <summary>
		/// Returns the active releases of all projects.
		/// </summary>
		public Release[] Get()
		{
			Release[] release = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"ReleaseId", "ProjId", "ReleaseName","ReleaseDesc"}, new String[]{"Release"}, new String[]{" ACTIVE = " }, new String[]{ "1" }, new String[0], "RELEASE", true, true);
			release = new Release[ds.RELEASE.Rows.Count];
			
			for (int i=0; i<release.Length; i++)
			{
				release[i] = new Release(ds.RELEASE[i].PROJID, ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				release[i].releaseId = ds.RELEASE[i].RELEASEID;
				release[i].SetDataCmd(comm);
			}
			return release;
		}

		/// <summary>
		/// Returns the active releases of project pId, for example all rows with ProjId 7 and
		/// ACTIVE 1 when pId is 7.
		/// </summary>
		public Release[] Get(int pId)
		{
			Release[] release = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"ReleaseId","ProjId","ReleaseName","ReleaseDesc"}, new String[]{"Release"},new String[]{"ProjId    =  "," AND ACTIVE = "," AND ReleaseId <> "}, new String[]{pId.ToString(),"1","-1"}, new String[0], "RELEASE", true, true);
			release = new Release[ds.RELEASE.Rows.Count];
			
			for (int i=0; i<release.Length; i++)
			{
				release[i] = new Release(ds.RELEASE[i].PROJID, ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				release[i].releaseId = ds.RELEASE[i].RELEASEID;
				release[i].SetDataCmd(comm);
			}
			return release;
		}

		/// <summary>
		/// Returns the row data for release rId as an ArrayList, including Active, instead of
		/// Release objects.
		/// </summary>
		public System.Collections.ArrayList Get(int rId, bool temp)
		{
			System.Collections.ArrayList release;

			release = comm.SelectArrayList(new String[]{"ReleaseId","ProjId","ReleaseName","ReleaseDesc","Active"}, new String[]{"Release"},new String[]{"ReleaseId    =  "},new String[]{rId.ToString()},0);
			return release;
		}

		/// <summary>
		/// Joins PROJECT to RELEASE on PROJID so each release row carries its project's name. The
		/// results land in a table named TEMP, and that table is what the method returns.
		/// </summary>
		public DataTable ViewRelease ()
		{			
			ds = comm.SelectDataSet(ds, false, new String[]{"RELEASE.RELEASEID","RELEASE.RELEASENAME","RELEASE.RELEASEDESC","PROJECT.PROJNAME","RELEASE.ACTIVE"}, new String[]{"PROJECT","RELEASE   "},new String[]{"RELEASE.RELEASEID <> "}, new String[]{"-1"},new String[]{" AND PROJECT.PROJID = RELEASE.PROJID "}, "TEMP", true, true );
			return ds.Tables["TEMP"];
		}

		/// <summary>
		/// Returns -1 if an active release with the same name already exists in this project; an
		/// inactive release with that name does not block the add. Otherwise it stores and returns
		/// the new id. Project.AddDefaultItems treats a result of 0 or less as failure.
		/// </summary>
		public int Add()
		{
			if(comm.SelectDataSet(ds, false, new String[]{"RELEASEID"}, new String[]{"RELEASE  "},new String[]{"RELEASENAME = "," AND PROJID = "," AND ACTIVE  =  "}, new String[]{releaseName,projId.ToString(),"1"}, new String[0], "RELEASE", true, true ).RELEASE.Rows.Count > 0){
				return -1;
			}			
			// 0 is a placeholder for RELEASEID and 1 marks the release active.
			ds.RELEASE.AddRELEASERow(0,projId,releaseName,releaseDesc,1);
			releaseId = (int)comm.Insert(ds.GetChanges(), "RELEASE",new String[]{"RELEASEID" ,"PROJID" , "RELEASENAME","RELEASEDESC","ACTIVE"}, new String[0], null );			
			return releaseId;        
		}

		/// <summary>
		/// Loads this project's releases so FindByRELEASEID can find this row, then sends only the
		/// changed rows to comm.Update. Returns true only when comm.Update returns 1.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"RELEASE   "},new String[]{"PROJID   = "}, new String[]{projId.ToString()}, new String[0], "RELEASE", true, true );
			ds.RELEASE.FindByRELEASEID(releaseId)["ACTIVE"] = 0;				
			if(comm.Update ((QM)ds.GetChanges(), "RELEASE",new String[]{"ACTIVE"},new String[]{""},new String[]{"RELEASEID = "}, new String[]{releaseId.ToString()}, true, true) == 1){
				return true;
			}
			else{
				return false;
			}			
		}
		
		/// <summary>
		/// Loads every RELEASE row, then changes the four fields of this release inside one
		/// BeginEdit/EndEdit edit. Passing a different pId moves the release to another project.
		/// Returns true only when comm.Update returns 1.
		/// </summary>
		public bool Update(int pId, String name, String desc, int active)
		{
			comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"RELEASE   "},new String[0],new String[0],new String[0], "RELEASE", true, true );
			DataRow dr = ds.RELEASE.FindByRELEASEID(releaseId);
			dr.BeginEdit();
			dr["PROJID"] = pId;
			dr["RELEASENAME"] = name;
			dr["RELEASEDESC"] = desc;
			dr["ACTIVE"] = active;
			dr.EndEdit();
			if(comm.Update (ds, "RELEASE",new String[]{"PROJID","RELEASENAME","RELEASEDESC","ACTIVE"},new String[]{"","","",""},new String[]{"RELEASEID = "}, new String[]{releaseId.ToString()}, true, true) == 1){
				return true;
			}
			else{
				return false;
			}	
		}

		public override String ToString() {
			return releaseName;
		}

		/// <summary>
		/// Settable, so a caller can target an existing release before calling Delete or Update.
		/// </summary>
		public int ReleaseId 
		{ 
			get { return releaseId; }
			set { releaseId = value; }
		}

		public String Name
		{ 
			get { return releaseName; }
			set { releaseName= value;}
		}

		public String Description
		{ 
			get { return releaseDesc; }
			set { releaseDesc= value;}
		}

		public int ProjectId
		{ 
			get { return projId; }
			set { projId= value;}
		}

		public int Active 
		{ 
			get { return active; }
			set { active = value; }
		}

	}
}
