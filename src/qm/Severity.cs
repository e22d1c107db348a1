using System;
using System.Data;
using System.Collections;

namespace qm
{
	/* Class Name : Severity
	 * 
	 * This class represents a single severity of the system. It is mapped to the SEVERITY table in the
	 * database
	 */
	public class Severity : DataItem
	{
		#region Constructors
		/* Constructor 1: Empty constructor */
		public Severity(){
			// Null values
			severityName = "";
			severityDesc = "";
		}
		
		/* Constructor 2: This is mainly used for creating an object which will be inserted into the
		 * database table.
		 */
		public Severity(string name , string desc){
			severityName  = name;
			severityDesc  =  desc;
		}
		#endregion Constructors

		#region Methods
		/* Method GetFromKey(int id)
		 * Returns an instance of the severity which has a severityId of 'id'
		 */
		public Severity GetFromKey(int id){
			Severity ret = null;
			this.comm.SelectDataSet(ds
				,false
				,new string[]{"SEVERITYID"
				,"SEVERITYNAME"
				,"SEVERITYDESC"
				,"ACTIVE"}
				,new string[]{"SEVERITY   "}
				,new string[]{" SEVERITYID =  "}
				,new string[]{Convert.ToString(id)} 
				,new string[]{}
				,"SEVERITY",true,true); 
			ret = new Severity(ds.SEVERITY[0].SEVERITYNAME 
				,ds.SEVERITY[0].SEVERITYDESC); 
			ret.severityId = ds.SEVERITY[0].SEVERITYID;
			ret.Active     = ds.SEVERITY[0].ACTIVE;
			ret.SetDataCmd(this.comm);
			
			return ret;
		}

		/* Method : Get()
		 * will return an array of all active severities
		 */
		public Severity[] Get()
		{
			Severity[] ret = null;
			this.comm.SelectDataSet(ds
				,false
				,new string[]{"SEVERITYID"
				,"SEVERITYNAME"
				,"SEVERITYDESC"
				}
				,new string[]{"SEVERITY   "}
				,new string[]{" SEVERITYID <> "
				,							 " AND ACTIVE = "}
				,new string[]{"-1","1"} 
				,new string[]{}
				,"SEVERITY",true,true); 
			ret = new Severity[ds.SEVERITY.Rows.Count];
			for(int i = 0; i < ds.SEVERITY.Rows.Count ; i++){
				ret[i] = new Severity(ds.SEVERITY[i].SEVERITYNAME
					, ds.SEVERITY[i].SEVERITYDESC); 
				ret[i].severityId = ds.SEVERITY[i].SEVERITYID;
				ret[i].SetDataCmd(this.comm);
			}
			return ret;
		}
		


		public ArrayList Get(int id){
			ArrayList ret ;
			ret = comm.SelectArrayList(new string[]{"SeverityId"
				,"SeverityName"
				,"SeverityDesc"
				,"Active"}
				,new string[]{"Severity   "}
				,new string[]{"SeverityId   = "}
				,new string[]{id + ""}
				,0);
			return ret;
		}
		
		/* Method ViewSeverity()
		 * will return a table with all severities
		 */
		public System.Data.DataTable ViewSeverity(){

			this.ds = this.comm.SelectDataSet(this.ds, false, new string[]{"SEVERITY.SEVERITYID"
				,"SEVERITY.SEVERITYNAME"
				,"SEVERITY.SEVERITYDESC"
				,"SEVERITY.ACTIVE"}
				,new string[]{"SEVERITY"}
				,new string[]{},
				new string[]{},
				new string[]{},"TEMP",true,true);
			return ds.Tables["TEMP"];
		}

		public ArrayList ViewUser(){
			ArrayList list = new ArrayList();
			this.ds = this.comm.SelectDataSet(this.ds
				, false 
				, new string[]{"BTUSER.USERID" ,"BTGROUP.GNAME" , "BTUSER.UNAME" , "BTUSER.PASS" 
				,"BTUSER.EMAIL" , "BTUSER.ACTIVE","BTUSER.TOKEN","BTUSER.SALT","BTUSER.ENCRYPTEDKEY"}
				,new string[]{"BTUSER","BTGROUP   "}
				,new string[]{"BTUSER.USERID <> " },new string[]{"-1"},new string[]{" AND BTUSER.GROUPID = BTGROUP.GID "}
				,"TEMP",true,true);

			for(int i = 0; i < ds.Tables["TEMP"].Rows.Count ; i ++){
				ArrayList l = new ArrayList();
				for(int j = 0 ; j < 6 ; j++){
					l.Add(ds.Tables["TEMP"].Rows[i][j].ToString());
				}
				list.Add(l);
			}
			return list;
		}
		
		/* Method Add()
		 * will add the severity to the database
		 * assumes severity has already been validated
		 */
		public int Add(){
			// need to check if the severity name already exists
			QM t1 = this.comm.SelectDataSet(ds, false, new string[]{"*"}
				,new string[]{"SEVERITY"}
				,new string[]{"SEVERITYNAME = " 
				,           " AND ACTIVE   =  "}
				,new string[]{severityName
				,"1"},new string[]{},"SEVERITY",true,true);
			if(t1.SEVERITY.Rows.Count == 0){
				this.ds.SEVERITY.AddSEVERITYRow( 0,
					severityName,
					severityDesc,1);
				this.severityId = (int)this.comm.Insert(this.ds, "SEVERITY", new string[]{
					"SEVERITYID",
					"SEVERITYNAME",
					"SEVERITYDESC","ACTIVE" }, new string[]{ 
					0 + "" ,
					severityName  + "" ,
					severityDesc + "","1"}, null);
				return severityId;
			}
			else{
				// severity had the same information in the
				// the database, so return with -1
				return -1;
			}
		}

		/* Method Delete()
		 * will 'delete' the severity from the database
		 */
		public bool Delete(){
			this.comm.SelectDataSet(ds, false, new string[]{"*"}
				,new string[]{"SEVERITY"}
				,new string[]{" ACTIVE   =  "}
				,new string[]{"1"} 
				,new string[]{},"SEVERITY",true,true);
			ds.SEVERITY.FindBySEVERITYID(severityId)["Active"]    = 0;
			if(
				comm.Update(		ds
				, "SEVERITY"
				, new string[]{"ACTIVE"}
				, new string[]{"0"}
				, new string[]{" SEVERITYID = "}
				, new string[]{severityId +""} 
				,true, true ) == 1) return true;
			else
				return false;
		}
		
		/* Method Update(...)
		 * will edit the severity in the database
		 */
		public bool Update(string name ,string desc ,int active){
			this.ds = this.comm.SelectDataSet(this.ds, false, new string[]{"*"}
				,new string[]{"SEVERITY"}
				,new string[]{" SEVERITYID = "}
				,new string[]{severityId + ""} 
				,new string[]{},"SEVERITY",true,true);
			System.Data.DataRow row = this.ds.SEVERITY.FindBySEVERITYID(severityId);
			row.BeginEdit();
			row["SEVERITYNAME"] = name;
			row["SEVERITYDESC"] = desc;
			row["ACTIVE"]       = active;
			row.EndEdit();
			if(
				comm.Update(		this.ds
				, "SEVERITY"
				, new string[]{"SEVERITYNAME","SEVERITYDESC","ACTIVE"}
				, new string[]{"","",""}
				, new string[]{"SEVERITYID = "}
				, new string[]{severityId.ToString()} 
				,true, true ) == 1) return true;
			else
				return false;
		}

		public override string ToString()
		{
			return severityName;
		}
		#endregion Methods
		#region Attributes
		private int severityId;
		private string severityName;
		private string severityDesc;
		private int active;
		private QM ds = new QM();

		#endregion Attributes
		#region Methods
	
		#region Properties
		public int SeverityId{
			get{   return this.severityId;}
			set{   this.severityId = value;}
		}
		public string Name{
			get{   return this.severityName;}
			set{   this.severityName = value;}
		}
		public string Description{
			get{   return this.severityDesc;}
			set{   this.severityDesc = value;}
		}
		public int Active{
			get{   return this.active;}
			set{   this.active = value;}
		}
		#endregion Properties
		#endregion Methods

		#region Helpers
		public static string[] severityFields = {
													"ID",
													"Severity Name",
													"Description",
													"Active"
												};
		#endregion Helpers
	}
}
