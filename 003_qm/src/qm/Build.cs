/*
 * Maps rows of the BUILD table to Build objects and writes changes back through the inherited comm
 * data command. Each loader fills this instance's shared QM dataset and copies each row into a new
 * Build through the four-argument constructor. It then sets the id and hands comm to the copy with
 * SetDataCmd, so the copy can run its own Add, Delete or Update. Update and Delete act on the row
 * whose id is in buildId, so an instance must be loaded or added first. Deletion is soft: ACTIVE
 * goes from 1 to 0, and several loaders keep only ACTIVE = 1 rows.
 */
using System;
using System.Data;
using qm.db;


namespace qm
{
    public class Build : DataItem
    {

        // Database Table stucture.
        //
        //       BuildId      IDENTITY
        //       ReleaseId    FKey
        //       ProjId       FKey
        //       BuildName    Text
        //       BuildDesc    Text

        public static string[] buildFields = { "ID", "Build Name", "Description", "Release", "Project", "Active" };


        /// <summary>
        /// These fields mirror the BUILD columns; buildId and active stay 0 until a loader or Add
        /// sets them, since neither constructor assigns them.
        /// </summary>
        int buildId;
        int releaseId;
        int projId;
        int active;
        string buildName;
        string buildDesc;

        /// <summary>
        /// One dataset is shared by every query on this instance; ViewBuild replaces it with the
        /// dataset SelectDataSet returns, and Add and Update take pending changes from it.
        /// </summary>
        private QM ds = new QM();	//qm Dataset

        //constructor
        public Build()
        {
            // buildId and active are not set here, so a new Build has id 0 and Active 0.
            releaseId = 0;
            projId = 0;
            buildName = "";
            buildDesc = "";
        }

        /**
         * manually inits a new build object
         */
        public Build(int relId, int pId, String name, String desc)
        {
            // The id stays 0 until Add stores the generated one or a loader assigns it.
            this.releaseId = relId;
            this.projId    = pId;
            this.buildName = name;
            this.buildDesc = desc;
        }

        //get one from the given key
        public Build GetFromKey(int buildId)
        {
            Build temp = null;
            // Column names, tables, condition fragments and their values are passed as parallel
            // arrays; here a single condition matches the given id.
            comm.SelectDataSet(ds, false, new String[] { "BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc", "Active" }, new string[] { "BUILD   " }, new string[] { "BUILDID =  " }, new string[] { Convert.ToString(buildId) }, new string[] { }, "BUILD", true, true);
            // Row 0 is read without checking the count, so an id with no row makes the indexer
            // throw rather than return null; if several rows came back, only the first is used.
            temp = new Build(ds.BUILD[0].RELEASEID, ds.BUILD[0].PROJID, ds.BUILD[0].BUILDNAME, ds.BUILD[0].BUILDDESC);
            temp.active = ds.BUILD[0].ACTIVE;
            temp.buildId = ds.BUILD[0].BUILDID;
            // The copy gets this instance's comm so it can run queries of its own.
            temp.SetDataCmd(comm);

            return temp;
        }

        //get all builds
        public Build[] GetAll()
        {
            Build[] list = null;

            // The condition BuildId <> -1 matches every build with any other id, active or not.
            comm.SelectDataSet(ds, false, new String[] { "BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc" }, new string[] { "BUILD   " }, new string[] { "BuildId <> " }, new string[] { "-1" }, new string[] { }, "BUILD", true, true);	//only selects what you give it
            list = new Build[ds.BUILD.Rows.Count];
            for (int i = 0; i < ds.BUILD.Rows.Count; i++)
            {
                // Active is not in the column list here and is not copied, so each returned Build
                // reports Active 0.
                list[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
                list[i].buildId = ds.BUILD[i].BUILDID;
                list[i].SetDataCmd(comm);
            }
            return list;

        }
        //get 
        public Build[] Get() {
            Build[] list = null;

            // Only ACTIVE = 1 rows are kept; as in GetAll, the Active field is not copied and
            // stays 0 on the results.
            comm.SelectDataSet(ds, false, new String[] { "BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc" }, new string[] { "BUILD   " }, new string[] { " ACTIVE =  " }, new string[] { "1" }, new string[] { }, "BUILD", true, true);	//only selects what you give it
            list = new Build[ds.BUILD.Rows.Count];
            for (int i = 0; i < ds.BUILD.Rows.Count; i++)
            {
                list[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
                list[i].buildId = ds.BUILD[i].BUILDID;
                list[i].SetDataCmd(comm);
            }

            return list;
        }

	//get
	public Build[] Get(Boolean temp, int buildId)
	{
		Build[]  list = null;
		// Returns an empty array when no row has the id, where GetFromKey needs the row to exist;
		// this variant also copies Active.
		comm.SelectDataSet(ds, false, new String[] {"BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc", "Active"}, new String[]{"BUILD   "}, new String[]{"BUILDID =  "}, new String[]{buildId+""}, new String[]{}, "BUILD", true, true);	//only selects what you give it
		list = new Build[ds.BUILD.Rows.Count];
		for(int i = 0; i < ds.BUILD.Rows.Count; i++)
		{
			list[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
			list[i].active = ds.BUILD[i].ACTIVE;
			list[i].buildId = ds.BUILD[i].BUILDID;
			list[i].SetDataCmd(comm);
		}
		return list;
	}

        //get builds from release
        public Build[] Get(int releaseId, long projID)
        {
            Build[] list = null;
            // Three conditions are joined by the AND fragments: matching release, matching
            // project, and active. With releaseId 4 and projID 2, only active builds of release 4
            // in project 2 come back.
            comm.SelectDataSet(ds, false, new String[] {"BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc"}, new String[]{"BUILD   "}, new String[]{"RELEASEID =  "," AND PROJID =  "," AND ACTIVE  =  "}, new String[]{releaseId +"",projID + "","1"}, new String[]{}, "BUILD", true, true);	//only selects what you give it
            list = new Build[ds.BUILD.Rows.Count];
            for( int i = 0; i < ds.BUILD.Rows.Count; i++)
            {
                list[i] = new Build (ds.BUILD[i].RELEASEID,ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
                list[i].buildId = ds.BUILD[i].BUILDID;
                list[i].SetDataCmd(comm);
            }

            return list;
        }

        //get builds from release
        public Build[] Get(int releaseId)
        {
            Build[] list = null;
            // Overload choice matters: Get(4) with an int binds here and filters by release, while
            // Get(4L) or a long variable binds to Get(long) and filters by project.
            comm.SelectDataSet(ds, false, new String[] {"BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc"}, new String[]{"BUILD   "}, new String[]{"ReleaseId    = "," AND ACTIVE =  "}, new String[]{releaseId+"","1"}, new String[]{}, "BUILD", true, true);	//only selects what you give it
            list = new Build[ds.BUILD.Rows.Count];
            for( int i = 0; i < ds.BUILD.Rows.Count; i++)
            {
                list[i] = new Build (ds.BUILD[i].RELEASEID,ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
                list[i].buildId = ds.BUILD[i].BUILDID;
                list[i].SetDataCmd(comm);
            }

            return list;
        }
      
        //get builds from project
        public Build[] Get(long projId)
        {
            Build[] list = null;
            // Filters by project and active; the extra BuildId <> -1 condition leaves out any row
            // with id -1.
            comm.SelectDataSet(ds, false, new String[] { "BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc" }, new String[] { "BUILD   " }, new String[] { "ProjId    = ", " AND ACTIVE =  ", " AND BuildId <> "},new String[] { "" + projId, "1", "-1" }, new String[] { }, "BUILD", true, true);	//only selects what you give it
            list = new Build[ds.BUILD.Rows.Count];
            for (int i = 0; i < ds.BUILD.Rows.Count; i++)
            {
                list[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID, ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
                list[i].buildId = ds.BUILD[i].BUILDID;
                list[i].SetDataCmd(comm);
            }

            return list;
        }
     

	//get
	public System.Collections.ArrayList Get(int buildId, bool temp)
	{
		System.Collections.ArrayList newArray;
		// Goes through SelectArrayList instead of the dataset, so ds is not touched and the caller
		// gets the ArrayList that SelectArrayList builds for the six columns rather than Build
		// objects.
		newArray  = comm.SelectArrayList(new String[] {"BuildId", "ReleaseId", "ProjId", "BuildName", "BuildDesc", "Active"}, new String[]{"Build"}, new String[]{"BuildId    = "}, new String[]{buildId+""},0);
		return newArray;
	} 
       
        /* get a data table which contains all build infos*/
        public DataTable ViewBuild()
        {
            // BUILD is joined to RELEASE by release id and RELEASE to PROJECT by project id, so
            // the project name comes from the build's release, not from BUILD.PROJID. The six
            // selected columns line up one to one with the labels in buildFields. Inactive builds
            // are included.
            ds = comm.SelectDataSet(ds, false, new String[] { "BUILD.BUILDID", "BUILD.BUILDNAME", "BUILD.BUILDDESC", "RELEASE.RELEASENAME","PROJECT.PROJNAME","BUILD.ACTIVE" },
                                        new string[] { "PROJECT", "RELEASE", "BUILD   " },
                                        new String[] { "BUILD.BUILDID <> " }, new string[] { "-1" }, new String[]{" AND RELEASE.RELEASEID = BUILD.RELEASEID "," AND RELEASE.PROJID = PROJECT.PROJID "},"TEMP", true, true);
            // The joined rows are read from the table named TEMP, not from the typed BUILD table.
            return ds.Tables["TEMP"];
        }


        //add
        public int Add() {
            // Duplicate check: if an active build with the same name, release and project exists,
            // nothing is inserted and -1 is returned. The count is read from the table filled
            // under the name RELEASE.
            if (comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "BUILD  " }, new string[] { "BUILDNAME = ", " AND RELEASEID =  ", " AND PROJID =  ", " AND ACTIVE  =  " }, new string[] { this.buildName, "" + releaseId, "" + projId, "1" }, new String[] { }, "RELEASE", true, true).RELEASE.Rows.Count > 0)
                return -1;

            // The id 0 is a placeholder in the new row, and ACTIVE starts at 1.
            ds.BUILD.AddBUILDRow(0, this.releaseId, this.projId, this.buildName, this.buildDesc, 1);

            // Only the pending changes are sent; the value Insert returns is cast to int and kept
            // as this build's id.
            this.buildId = (int)comm.Insert(ds.GetChanges(), "BUILD", new string[] { "BUILDID", "RELEASEID", "PROJID", "BUILDNAME", "BUILDDESC", "ACTIVE" }, new String[] { }, null);
            
            return this.buildId;
        }

        //delete
        public bool Delete()
        {
            // Loads just this build's row so FindByBUILDID can locate it; if buildId has no row,
            // FindByBUILDID returns null and the indexer on the next line throws.
            ds = comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "BUILD   " }, new string[] { "BUILDID   = " }, new string[] { "" + buildId }, new string[] { }, "BUILD", true, true);

            // Soft delete: the row stays in the table with ACTIVE set to 0, so loaders filtering
            // on ACTIVE = 1 stop returning it.
            ds.BUILD.FindByBUILDID(buildId)["ACTIVE"] = 0;
            // Succeeds when at least one row is reported updated.
            if (comm.Update(ds, "BUILD", new string[] { "ACTIVE" }, new string[] { "" }, new string[] { "BUILDID = " }, new string[] { "" + buildId }, true, true) > 0) return true;

            return false;
        }

	//update
	public bool Update(int rId, int pId, String name, String desc, int active)
	{
		// Loads every BUILD row, with no condition, only so the row for buildId can be found and
		// edited.
		comm.SelectDataSet(ds, false, new String[] 
		                    {"*"}, 
		                    new String[] {"BUILD   "}, new String[] { }, new String[] { }, new String[] { }, "BUILD", true, true);

		System.Data.DataRow dr = ds.BUILD.FindByBUILDID(buildId);

		// BeginEdit and EndEdit group the five assignments into one edit, which GetChanges then
		// picks up.
		dr.BeginEdit();
		dr["RELEASEID"] = rId;
		dr["PROJID"]    = pId;
		dr["BUILDNAME"] = name;
		dr["BUILDDESC"] = desc;
		dr["ACTIVE"]    = active;
		dr.EndEdit();

		// Returns true only when exactly one row is reported updated; zero or several count as
		// failure.
		if (comm.Update((QM) ds.GetChanges(), "BUILD",
		                new string[] {"RELEASEID", "PROJID", "BUILDNAME", "BUILDDESC", "ACTIVE"},
		                new string[] {"", "", "", "", ""},
                        new String[] { "BUILDID = " },
		                new String[] {buildId.ToString()},true, true) == 1)
			return true;
		else return false;
	}

        public override String ToString()
        {
            // Lets a Build display as its name wherever it is turned into text.
            return buildName;
        }

         /***
         * get and set methods for private member variables
        */
        public int BuildId
        {	
            get
            {
                return buildId;
            }

            set
            {
                buildId = value;
            }
        }

        public int ReleaseId
        {	
            get
            {
                return releaseId;
            }

            set
            {
                releaseId = value;
            }
        }

        public int ProjectId
        {
            get
            {
                return projId;
            }
            set
            {
                projId = value;
            }

        }

        public String BuildName
        {
            get
            {
                return buildName;
            }
            set
            {
                buildName = value;
            }
        }

        public String BuildDesc
        {
            get
            {
                return buildDesc;
            }
            set
            {
                buildDesc = value;
            }

        }
	
	/// <summary>
	/// 1 marks an active build and 0 one removed by Delete; Add always writes 1.
	/// </summary>
	public int Active
	{
		get
		{
			return active;
		}
		set
		{
			active = value;
		}

	}

    }
}
