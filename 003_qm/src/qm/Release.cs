/*
 * Maps rows of the RELEASE table to Release objects through the inherited comm command and a typed
 * QM dataset in ds. The readers differ by filter: one id, all rows except id -1, all active rows,
 * or the active rows of one project. Add, Delete and Update first query RELEASE into ds so the
 * target row is present there, change that row, then pass the dataset to comm. Delete is a soft
 * delete that sets ACTIVE to 0.
 */
using System.Data;
using System.Collections;
using qm;
namespace qm
{
	public class Release :DataItem
	{
		/// <summary>
		/// Stays 0 until Add or a loader sets it; Delete and Update find their row by this id.
		/// </summary>
		private int releaseId;
		private int projId;
		private string releaseName;
		private string releaseDesc;
		/// <summary>
		/// Copied only by GetFromKey; the list readers leave it at 0.
		/// </summary>
		private int active;
		private QM ds = new QM();

		public Release(int pId, string name, string desc)
		{
			projId = pId;
			releaseName = name;
			releaseDesc = desc;
		}
		public Release()
		{
		}

		// Return the Release for specified Release id
		public Release GetFromKey(int rId)
		{
			Release release = null;
			comm.SelectDataSet(ds,
									false,
									new string[] {"RELEASEID","PROJID","RELEASENAME","RELEASEDESC","ACTIVE"},
									new string[] {"RELEASE  "},
									new string[] {"RELEASEID=  "},
									new string[] {rId.ToString()},	//values
									new string[] {},				//orders
									"RELEASE", true, true);
			release = new Release (ds.RELEASE[0].PROJID, ds.RELEASE[0].RELEASENAME, ds.RELEASE[0].RELEASEDESC);
			release.releaseId = ds.RELEASE[0].RELEASEID;
			release.active = ds.RELEASE[0].ACTIVE;
			release.SetDataCmd(comm);
			return (release);
		}


		// Return all the Release found in the database
		// (excluding release with id = -1)
		public Release[] GetAll()
		{
			Release[] releases = null;
			ds =  comm.SelectDataSet(ds, false,
									new string[] {"ReleaseId","ProjId","ReleaseName","ReleaseDesc"},
									new string[] {"Release"},
									new string[] {"ReleaseId <> "},
									new string[] {"-1"},
									new string[] {},
									"RELEASE", true, true);
			
			releases = new Release[ds.RELEASE.Rows.Count];
			for (int i=0; i < releases.Length; i++)
			{
				releases[i] = new Release (ds.RELEASE[i].PROJID,
					ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				releases[i].releaseId = ds.RELEASE[i].RELEASEID;
				releases[i].SetDataCmd(comm);
			}
			return (releases);
		}


		// Return all the active Release found in the database
		public Release[] Get()
		{
			Release[] releases = null;
			ds =  comm.SelectDataSet(	ds, false,
										new string[] {"ReleaseId","ProjId","ReleaseName","ReleaseDesc"},
										new string[] {"Release"},
										new string[] {" ACTIVE = "},
										new string[] {"1"},
										new string[] {},
										"RELEASE", true, true);
			
			releases = new Release[ds.RELEASE.Rows.Count];
			for (int i=0; i < releases.Length; i++)
			{
				releases[i] = new Release (ds.RELEASE[i].PROJID,
					ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				releases[i].releaseId = ds.RELEASE[i].RELEASEID;
				releases[i].SetDataCmd(comm);
			}
			return (releases);
		}

		// Return the active Release for this project
		// (excluding release with id = -1)
		public Release[] Get(int pId)
		{
			Release[] releases = null;
			// Conditions and values pair by index, giving ProjId = pId, ACTIVE = 1 and ReleaseId
			// <> -1; the two arrays must keep the same length and order.
			ds =  comm.SelectDataSet(	ds, false,
										new string[] {"ReleaseId","ProjId","ReleaseName","ReleaseDesc"},
										new string[] {"Release"},
										new string[] {"ProjId    =  "," AND ACTIVE = "," AND ReleaseId <> "},
										new string[] {pId.ToString(), "1","-1"},
										new string[] {},
										"RELEASE", true, true);
			
			releases = new Release[ds.RELEASE.Rows.Count];
			for (int i=0; i < releases.Length; i++)
			{
				releases[i] = new Release (ds.RELEASE[i].PROJID,
					ds.RELEASE[i].RELEASENAME, ds.RELEASE[i].RELEASEDESC);
				releases[i].releaseId = ds.RELEASE[i].RELEASEID;
				releases[i].SetDataCmd(comm);
			}
			return (releases);
		}
		
		/// <summary>
		/// Returns the five column values of the release with this id as an ArrayList rather than a
		/// Release object.
		/// </summary>
		public ArrayList Get(int rId, bool temp)
		{
			ArrayList list = comm.SelectArrayList(
				new string[] {"ReleaseId","ProjId","ReleaseName","ReleaseDesc","Active"},
				new string[] {"Release"},
				new string[] {"ReleaseId    =  "},new string[] {rId.ToString()},0);
			return (list);
		}

		/// <summary>
		/// Joins PROJECT and RELEASE, with the join condition passed in the argument the other
		/// readers leave empty. The TEMP columns line up with releaseFields: ID, Release Name,
		/// Description, Project Name, Active.
		/// </summary>
		public DataTable ViewRelease()
		{
			ds = comm.SelectDataSet(	ds,
										false,
				new string[] { 
								"RELEASE.RELEASEID",
								"RELEASE.RELEASENAME",
								"RELEASE.RELEASEDESC",
							    "PROJECT.PROJNAME",
								"RELEASE.ACTIVE"},
				new string[]{"PROJECT","RELEASE   " },
				new string[]{"RELEASE.RELEASEID <> "},				
				new string[]{"-1"},
				new string[]{" AND PROJECT.PROJID = RELEASE.PROJID "},
				"TEMP",true, true);
			
			return (ds.Tables["TEMP"]);

		}

		/// <summary>
		/// Returns -1 when an active release of this name exists in the project. Otherwise it
		/// inserts a row with placeholder id 0 and ACTIVE 1, then stores and returns the id from
		/// Insert.
		/// </summary>
		public int Add()
		{
			ds = comm.SelectDataSet(	ds,
										false,
										new string [] { "RELEASEID"},
										new string [] { "RELEASE  "},
										new string[] {"RELEASENAME = ", " AND PROJID = "," AND ACTIVE  =  " },
										new string[] {releaseName,projId.ToString(),"1"}, new string[] { }, "RELEASE", true, true);
			if (ds.RELEASE.Rows.Count > 0)
			{
				return -1;
			}
			ds.RELEASE.AddRELEASERow(0,projId,releaseName,releaseDesc,1);
			releaseId = (int)comm.Insert(ds.GetChanges(),"RELEASE",
									new string[] {"RELEASEID","PROJID",
													 "RELEASENAME",
													 "RELEASEDESC","ACTIVE"},
									new string[] {}, null);
		
			return (releaseId);
		}


		/// <summary>
		/// Loads this project's releases so FindByRELEASEID can find the row, which needs projId
		/// and releaseId to match a stored release. Only the rows from GetChanges are sent; returns
		/// true when exactly one row is updated.
		/// </summary>
		public bool Delete()
		{		
			ds = comm.SelectDataSet(	ds,
										false,
										new string[] {"*"},
										new string[] {"RELEASE   "},
										new string[] {"PROJID   = " },
										new string[] {projId.ToString()},
										new string[] {}, "RELEASE", true,true);
			ds.RELEASE.FindByRELEASEID(releaseId)["ACTIVE"] = 0;
			if (comm.Update( (QM)ds.GetChanges(),"RELEASE",
							new string[] {"ACTIVE"}, 
							new string[] {""} ,
							new string[] {"RELEASEID = "},
							 new string [] {releaseId.ToString()}, true,true) == 1)
			{
				return true;
			}
			return false;
		}
	
	
		/// <summary>
		/// Loads the whole RELEASE table and edits the row between BeginEdit and EndEdit; pId can
		/// move the release to another project. Returns true only when one row is updated.
		/// </summary>
		public bool Update(int pId, string name, string desc ,int active)
		{
			comm.SelectDataSet(	ds,
										false,
										new string[] {"*"},
										new string[] {"RELEASE   "},
										new string[] {},
										new string[] {},
										new string[] {}, "RELEASE", true, true);
			DataRow row = ds.RELEASE.FindByRELEASEID(releaseId);
			row.BeginEdit();
			row["PROJID"] = pId;
			row["RELEASENAME"] = name;
			row["RELEASEDESC"] = desc;
			row["ACTIVE"] = active;
			row.EndEdit();

			if (comm.Update( ds,	
							"RELEASE",
							new string[] {"PROJID", 
											"RELEASENAME",
											"RELEASEDESC" ,
											"ACTIVE"},
							new string[] {"", "", "","" },
							new string[] {"RELEASEID = "},
							new string [] {releaseId.ToString()}, true, true) == 1)
			{
				return true;
			}
			return false;
		}
		
		public override string ToString()
		{
			return releaseName;
		}

		// Name lists
		public static string[] releaseFields = new string[] {"ID","Release Name","Description",
																"Project Name","Active"};
		public int ReleaseId
		{
			set
			{
				releaseId = value;
			}
			get
			{
				return releaseId;
			}
		}
		public string Name
		{
			set
			{
				releaseName = value;
			}
			get
			{
				return releaseName;
			}
		}
		public string Description
		{
			set
			{
				releaseDesc = value;
			}
			get
			{
				return releaseDesc;
			}
		}
		public int ProjectId
		{
			set
			{
				projId = value;
			}
			get
			{
				return projId;
			}
		}
		public int Active
		{
			set
			{
				active = value;
			}
			get
			{
				return active;
			}
		}
	}
}
