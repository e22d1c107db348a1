/*
 * Loads, lists, adds and deletes filter records, each holding an id, name, description and
 * condition string, through the inherited comm helper and the QM dataset in ds. Every query fills
 * the FILTER table of ds, and the methods build new Filter objects from its rows. Each object
 * built here copies its id from the row and gets this instance's comm through SetDataCmd, so it
 * can later run Add or Delete on its own.
 */
using System;
namespace qm
{
	/// <summary>
	/// Summary description for Filter.
	/// </summary>
	public class Filter : DataItem
	{
		
		private int fid;
		private string fname;
		private string fdesc;
		private string fcondition;
		
		/// <summary>
		/// Shared by every call on this instance; GetAll and Delete replace it with whatever
		/// SelectDataSet returns.
		/// </summary>
		private QM ds		= new QM();
		
		public Filter()
		{
			fname = "";
			fdesc = "";
			fcondition = "";
		}
		
		public Filter(string name, string desc, string condition)
		{
			fname = name;
			fdesc = desc;
			fcondition = condition;
		}
		
		/// <summary>
		/// Retrieves the data for given filter id
		/// </summary>
		/// <param name="id">The id of the filter to be retrieved</param>
		/// <returns>Filter</returns>
		public Filter GetFromKey(int id)
		{
			comm.SelectDataSet(ds,false,	new string[4] {"FID", "FNAME", "FDESC", "FSTRING"},
											new string[1] {"FILTER   "},
											new string[1] {" FID =  "},
											new string[1] {Convert.ToString(id)}, 
											new string[0],
											"FILTER",true,true);
			// Only row 0 of the FILTER result is read, so the id is expected to match a stored
			// filter.
			Filter t = new Filter(ds.FILTER[0].FNAME, ds.FILTER[0].FDESC, ds.FILTER[0].FSTRING);
			t.fid = ds.FILTER[0].FID;
			t.SetDataCmd(comm);
			return t;
		}
		
		/// <summary>
		/// Retrieves all the filters
		/// </summary>
		/// <returns>Filter[]</returns>
		public Filter[] GetAll()
		{
			ds = comm.SelectDataSet(ds,	false,	new string[4] {"FID", "FNAME", "FDESC", "FSTRING"},
												new string[1] {"FILTER   "},
												new string[0], new string[0], new string[0],
												"FILTER",true,true);
			Filter[] t = new Filter[ds.FILTER.Rows.Count];
			for(int i=0; i < t.Length; i++)
			{
				t[i] = new Filter(ds.FILTER[i].FNAME, ds.FILTER[i].FDESC, ds.FILTER[i].FSTRING);
				t[i].fid = ds.FILTER[i].FID;
				t[i].SetDataCmd(comm);
			}
			return t;
		}
		
		/// <summary>
		/// Adds a filter to the database tables.
		/// </summary>
		/// <returns>int filter id</returns>
		public int Add()
		{
			//Check if fname already exists
			if((comm.SelectDataSet(ds,false,	new string[1] {"*"},
											new string[1] {"FILTER"},
											new string[1] {"FNAME = "},
											new string[1] {fname}, 
											new string[0],
											"FILTER",true,true)).FILTER.Rows.Count == 0)
			{
				// The row goes into ds before Insert runs; Insert is passed the string "0" for
				// FID, and its return value becomes this filter's fid.
				ds.FILTER.AddFILTERRow(fid, fname, fdesc, fcondition);
				fid = (int)comm.Insert(	ds, "FILTER",
										new string[4] {"FID", "FNAME",  "FDESC", "FSTRING"},
										new string[4] { 0+"",fname,    fdesc,  fcondition},
										null);
				return(fid);
			}
			else
			{
				// A name that already exists in FILTER makes Add return -1 without writing
				// anything.
				return(-1);
			}
		}
		public bool Delete()
		{
			//Select all the filters from the database
			ds = comm.SelectDataSet(ds, true, new string[1] {"*"}, new string[1] {"Filter"}, new string[0], new string[0], new string[0],"FILTER",true,true);
			// The row is removed from the freshly selected dataset first; comm.Delete then has to
			// report exactly one affected row for Delete to return true.
			ds.FILTER.FindByFID(fid).Delete();
			if(comm.Delete(ds, "FILTER", new string[1] {" FID = "}, new string[1] {Convert.ToString(fid)}, true, true) == 1)
			{
				return(true);
			}
			else
			{
				return(false);
			}
		}

		#region Properties
		public int Id
		{
			get {return fid;}
			set	{fid = value;}
		}
		
		public string Name
		{
			get {return fname;}
			set	{fname = value;}
		}
		
		public string Description
		{
			get {return fdesc;}
			set	{fdesc = value;}
		}
				
		public string Condition
		{
			get {return fcondition;}
			set	{fcondition = value;}
		}
				
		#endregion
	}
}
