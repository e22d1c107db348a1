/*
 * Stores and reads file attachments for three kinds of parent record, which objType selects: 1
 * uses REQUIREMENTATTACHMENT, 2 uses TESTATTACHMENT and 3 uses ISSUEATTACHMENT, each a link table
 * joined to ATTACHMENT. The Get overloads fill the shared QM dataset through the inherited comm
 * and build new Attachment objects from the named result table, passing each one this instance's
 * comm through SetDataCmd. Add first checks that the parent has no matching attachment, then
 * inserts the ATTACHMENT row and uses the id it gets back to insert the link row. Delete works the
 * other way round: it removes the link row first and then the ATTACHMENT row. MakeFile writes an
 * attachment's bytes to disk.
 */
using System;
using System.Data;
using dormetro.db;
namespace qm{
	/// <summary>
	/// One instance either holds a single attachment row with its parent's kind and id, or serves
	/// as a query helper whose objType picks the link table that every query joins.
	/// </summary>
	public class Attachment :DataItem{
		/// <summary>
		/// Stays -1 until one of the Get overloads fills it in; neither Add overload updates it.
		/// </summary>
		private int attachmentId;
		/// <summary>
		/// Add and Delete only handle 1, 2 and 3. Get(int) returns an empty array for any other
		/// value.
		/// </summary>
		private int objType;
		/// <summary>
		/// Id of the parent requirement, test or issue, or -1 when none has been set.
		/// </summary>
		private int objId;
		private string name;
		private string path;
		/// <summary>
		/// Starts as an empty array, so MakeFile on a default-built object writes a zero-length
		/// file.
		/// </summary>
		private byte[] file;
		/// <summary>
		/// Shared by Get, Add and Delete, which fill it with named tables such as OBJATTACHMENT or
		/// ATTACHMENT and then read those tables back by name.
		/// </summary>
		private QM ds = new QM();
		/// <summary>
		/// Builds a query helper with no parent and no content; only the type matters for the
		/// lookups that follow.
		/// </summary>
		public Attachment( int type ){
			this.attachmentId = -1;
			this.objType = type;
			this.objId = -1;
			this.name = "";
			this.path = "";
			this.file = new byte[0];
		}
		/// <summary>
		/// Builds an attachment from loaded or new values. attachmentId stays -1 here, so the Get
		/// overloads set it afterwards from the ATTACHMENTID column.
		/// </summary>
		public Attachment( int type, int objId, string objName, string objPath, byte[] objFile ){
			this.attachmentId = -1;
			this.objType = type;
			this.objId = objId;
			this.name = objName;
			this.path = objPath;
			this.file = objFile;			
		}
		/// <summary>
		/// Lists every attachment linked to the parent with this id. For example, with objType 2
		/// and id 7 it returns one object per TESTATTACHMENT row whose TESTID is 7, each joined to
		/// its ATTACHMENT row.
		/// </summary>
		public Attachment[] Get( int id ){
			Attachment[] att = null;
			switch(objType){
				case 1:
					// The last fragment is appended after the id condition and ties each link row
					// to its ATTACHMENT row, so unrelated ATTACHMENT rows are left out.
					comm.SelectDataSet(ds, false,new string[]{"ATTACHMENT.ATTACHMENTID","REQUIREMENTATTACHMENT.REQUIREMENTID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"},new string[]{"REQUIREMENTATTACHMENT","ATTACHMENT"},new string[]{"REQUIREMENTID = "},new string[]{id+""},new string[]{" AND REQUIREMENTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"OBJATTACHMENT",true,true);
					break;
				case 2:
					comm.SelectDataSet(ds, false,new string[]{"ATTACHMENT.ATTACHMENTID","TESTATTACHMENT.TESTID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"},new string[]{"TESTATTACHMENT","ATTACHMENT"},new string[]{"TESTID = "},new string[]{id+""},new string[]{" AND TESTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"OBJATTACHMENT",true,true);
					break;
				case 3:
					comm.SelectDataSet(ds, false,new string[]{"ATTACHMENT.ATTACHMENTID","ISSUEATTACHMENT.ISSUEID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"},new string[]{"ISSUEATTACHMENT","ATTACHMENT"},new string[]{"ISSUEID = "},new string[]{id+""},new string[]{" AND ISSUEATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"OBJATTACHMENT",true,true);
					break;
				default:
					// An unknown type returns an empty array and runs no query.
					att = new Attachment[0];
					return att;
			}
			// The array is sized to the row count, so a parent with no attachments gives an empty
			// array, not null.
			att = new Attachment[ds.Tables["OBJATTACHMENT"].Rows.Count];
			for( int i = 0 ; i < ds.Tables["OBJATTACHMENT"].Rows.Count ; i++ ){
				// The parent id is read by index 1 because its column name differs per link table.
				// The cast to byte[] throws if ATTACHMENTFILE holds DBNull.
				att[i] = new Attachment(this.objType, int.Parse(ds.Tables["OBJATTACHMENT"].Rows[i][1].ToString()), ds.Tables["OBJATTACHMENT"].Rows[i]["ATTACHMENTNAME"].ToString(), ds.Tables["OBJATTACHMENT"].Rows[i]["ATTACHMENTPATH"].ToString(), (byte[])ds.Tables["OBJATTACHMENT"].Rows[i]["ATTACHMENTFILE"]);
				att[i].attachmentId = int.Parse(ds.Tables["OBJATTACHMENT"].Rows[i]["ATTACHMENTID"].ToString());
				// Each result can then run its own queries through the same data command.
				att[i].SetDataCmd(this.comm);
			}
			return att;
		}
		/// <summary>
		/// Selects one attachment by its own id. Overload resolution depends on the argument type:
		/// Get(5) calls the int overload and lists a parent's attachments, while Get(5L) comes
		/// here. The attachment must be linked to a parent of this objType, because Rows[0] throws
		/// when the join returns nothing.
		/// </summary>
		public Attachment Get( long attachmentId ){
			Attachment att = null;
			switch(objType){
				case 1:
					// Unlike Get(int), this overload stores the returned dataset back into ds.
					this.ds = comm.SelectDataSet(ds, false, new string[]{"ATTACHMENT.ATTACHMENTID","REQUIREMENTATTACHMENT.REQUIREMENTID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"}, new string[]{"REQUIREMENTATTACHMENT","ATTACHMENT"}, new string[]{"ATTACHMENT.ATTACHMENTID = "}, new string[]{attachmentId+""}, new string[]{" AND REQUIREMENTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "}, "OBJATTACHMENT", true, true);
					break;
				case 2:
					this.ds = comm.SelectDataSet(ds, false, new string[]{"ATTACHMENT.ATTACHMENTID","TESTATTACHMENT.TESTID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"}, new string[]{"TESTATTACHMENT","ATTACHMENT"}, new string[]{"ATTACHMENT.ATTACHMENTID = "}, new string[]{attachmentId+""}, new string[]{" AND TESTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "}, "OBJATTACHMENT", true, true);
					break;
				case 3:
					this.ds = comm.SelectDataSet(ds, false, new string[]{"ATTACHMENT.ATTACHMENTID","ISSUEATTACHMENT.ISSUEID","ATTACHMENT.ATTACHMENTNAME","ATTACHMENT.ATTACHMENTPATH","ATTACHMENT.ATTACHMENTFILE"}, new string[]{"ISSUEATTACHMENT","ATTACHMENT"}, new string[]{"ATTACHMENT.ATTACHMENTID = "}, new string[]{attachmentId+""}, new string[]{" AND ISSUEATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "}, "OBJATTACHMENT", true, true);
					break;
			}
			att = new Attachment(this.objType, int.Parse(ds.Tables["OBJATTACHMENT"].Rows[0][1].ToString()), ds.Tables["OBJATTACHMENT"].Rows[0]["ATTACHMENTNAME"].ToString(), ds.Tables["OBJATTACHMENT"].Rows[0]["ATTACHMENTPATH"].ToString(), (byte[])ds.Tables["OBJATTACHMENT"].Rows[0]["ATTACHMENTFILE"]);
			att.attachmentId = int.Parse(ds.Tables["OBJATTACHMENT"].Rows[0]["ATTACHMENTID"].ToString());
			att.SetDataCmd(this.comm);
			return att;
		}
		/// <summary>
		/// Returns the id from the link-table insert, or -1 when the parent already has an
		/// attachment with the same path or when the ATTACHMENT insert returns no positive id.
		/// </summary>
		public int Add(){
			int id = -1;
			QM dt = null;
			switch(objType){
				case 1:
					// A fresh QM keeps the duplicate check out of the shared ds. The check matches
					// on parent id and path only, so a new name with an existing path is still
					// treated as a duplicate.
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","REQUIREMENTATTACHMENT"}, new string[]{"REQUIREMENTATTACHMENT.REQUIREMENTID = "," AND ATTACHMENT.ATTACHMENTPATH = "}, new string[]{objId+"",path}, new string[]{" AND REQUIREMENTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
				case 2:
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","TESTATTACHMENT"}, new string[]{"TESTATTACHMENT.TESTID = "," AND ATTACHMENT.ATTACHMENTPATH = "}, new string[]{objId+"",path}, new string[]{" AND TESTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
				case 3:
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","ISSUEATTACHMENT"}, new string[]{"ISSUEATTACHMENT.ISSUEID = "," AND ATTACHMENT.ATTACHMENTPATH = "}, new string[]{objId+"",path}, new string[]{" AND ISSUEATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
			}
			// Zero rows means no attachment with this path is linked to this parent yet.
			if(dt.Tables["TEMPTABLE"].Rows.Count == 0){
				this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "ATTACHMENT", true, true);
				// The 0 passed for the id is only a row value. The id that is actually used comes
				// back from Insert as temp.
				ds.ATTACHMENT.AddATTACHMENTRow( 0, name, path, file );
				// The DbType array pairs with the column names by position, so ATTACHMENTFILE is
				// bound as Binary and the other three as String.
				int temp = (int)comm.Insert(ds.GetChanges(), "ATTACHMENT", new string[]{"ATTACHMENTID","ATTACHMENTNAME","ATTACHMENTPATH","ATTACHMENTFILE"}, new string[]{"","","",""}, new DbType[]{DbType.String,DbType.String,DbType.String,DbType.Binary});
				// The link row is only written when the ATTACHMENT insert returned a positive id;
				// that id becomes the link row's ATTACHMENTID.
				if(temp > 0){
					QM ds2 = new QM();
					switch(objType){
						case 1:
							ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"REQUIREMENTATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "REQUIREMENTATTACHMENT", true, true);
							ds2.REQUIREMENTATTACHMENT.AddREQUIREMENTATTACHMENTRow( 0, objId, temp );
							id = (int)comm.Insert( ds2.GetChanges(), "REQUIREMENTATTACHMENT", new string[]{"ID","REQUIREMENTID","ATTACHMENTID"},new string[]{"","",""},null );
							break;
						case 2:
							ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"TESTATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "TESTATTACHMENT", true, true);
							ds2.TESTATTACHMENT.AddTESTATTACHMENTRow( 0, objId, temp);
							id = (int)comm.Insert( ds2.GetChanges(), "TESTATTACHMENT", new string[]{"ID","TESTID","ATTACHMENTID"},new string[]{"","",""},null );
							// Writes the new link id to standard output for the test case only.
							Console.WriteLine("TestAttachment added at "+id);
							break;
						case 3:
							ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"ISSUEATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "ISSUEATTACHMENT", true, true);
							ds2.ISSUEATTACHMENT.AddISSUEATTACHMENTRow( 0, objId, temp );
							id = (int)comm.Insert( ds2.GetChanges(), "ISSUEATTACHMENT", new string[]{"ID","ISSUEID","ATTACHMENTID"},new string[]{"","",""},null );
							break;
					}
				}
			}
			// This is the link-row id, not the ATTACHMENT id, so a caller that needs the
			// attachment id must load it with Get.
			return id;
		}
		/// <summary>
		/// Follows the same steps as Add() but never uses res. Its duplicate check also compares
		/// the name, so the same path under a different name is inserted as a new attachment.
		/// </summary>
		public int Add(System.Web.HttpResponse res){
			int id = -1;
			QM dt = null;
			switch(objType){
				case 1:
					// Name reads the same name field that Add() writes into the new row.
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","REQUIREMENTATTACHMENT"}, new string[]{"REQUIREMENTATTACHMENT.REQUIREMENTID = "," AND ATTACHMENT.ATTACHMENTPATH = "," AND ATTACHMENT.ATTACHMENTNAME = "}, new string[]{objId+"",path,Name}, new string[]{" AND REQUIREMENTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
				case 2:
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","TESTATTACHMENT"}, new string[]{"TESTATTACHMENT.TESTID = "," AND ATTACHMENT.ATTACHMENTPATH = "," AND ATTACHMENT.ATTACHMENTNAME = "}, new string[]{objId+"",path,Name}, new string[]{" AND TESTATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
				case 3:
					dt = comm.SelectDataSet(new QM(), false, new string[]{"ATTACHMENT.ATTACHMENTID"}, new string[]{"ATTACHMENT","ISSUEATTACHMENT"}, new string[]{"ISSUEATTACHMENT.ISSUEID = "," AND ATTACHMENT.ATTACHMENTPATH = "," AND ATTACHMENT.ATTACHMENTNAME = "}, new string[]{objId+"",path,Name}, new string[]{" AND ISSUEATTACHMENT.ATTACHMENTID = ATTACHMENT.ATTACHMENTID "},"TEMPTABLE", true, true);
					break;
			}
			if(dt.Tables["TEMPTABLE"].Rows.Count == 0){
				this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "ATTACHMENT", true, true);
				ds.ATTACHMENT.AddATTACHMENTRow( 0, name, path, file );
				int temp = (int)comm.Insert(ds.GetChanges(), "ATTACHMENT", new string[]{"ATTACHMENTID","ATTACHMENTNAME","ATTACHMENTPATH","ATTACHMENTFILE"}, new string[]{"","","",""}, new DbType[]{DbType.String,DbType.String,DbType.String,DbType.Binary});
				if(temp > 0){
					if(temp > 0){
						QM ds2 = new QM();
						switch(objType){
							case 1:
								ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"REQUIREMENTATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "REQUIREMENTATTACHMENT", true, true);
								ds2.REQUIREMENTATTACHMENT.AddREQUIREMENTATTACHMENTRow( 0, objId, temp );
								id = (int)comm.Insert( ds2.GetChanges(), "REQUIREMENTATTACHMENT", new string[]{"ID","REQUIREMENTID","ATTACHMENTID"},new string[]{"","",""},null );
								break;
							case 2:
								ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"TESTATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "TESTATTACHMENT", true, true);
								ds2.TESTATTACHMENT.AddTESTATTACHMENTRow( 0, objId, temp);
								id = (int)comm.Insert( ds2.GetChanges(), "TESTATTACHMENT", new string[]{"ID","TESTID","ATTACHMENTID"},new string[]{"","",""},null );
								break;
							case 3:
								ds2 = comm.SelectDataSet(ds2, false, new string[]{"*"}, new string[]{"ISSUEATTACHMENT"}, new string[]{}, new string[]{}, new string[]{}, "ISSUEATTACHMENT", true, true);
								ds2.ISSUEATTACHMENT.AddISSUEATTACHMENTRow( 0, objId, temp );
								id = (int)comm.Insert( ds2.GetChanges(), "ISSUEATTACHMENT", new string[]{"ID","ISSUEID","ATTACHMENTID"},new string[]{"","",""},null );
								break;
						}
					}
				}
			}
			return id;
		}
		/// <summary>
		/// Removes the link between parent objId and attachment id, then the attachment itself. The
		/// objType parameter hides the field, so the instance's own type is ignored. It returns
		/// true only when both deletes report exactly one row.
		/// </summary>
		public bool Delete(int id, int objId, int objType){
			switch(objType){
				case 1:
					// Both the parent id and the attachment id are required, so a link belonging
					// to another parent is not found and the method returns false.
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"REQUIREMENTATTACHMENT"}, new string[]{" REQUIREMENTID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "REQUIREMENTATTACHMENT", true, true);
					if( ds.REQUIREMENTATTACHMENT.Rows.Count == 1 ){
						// Row.Delete only marks the row in the dataset; comm.Delete then has to
						// report exactly 1 for the method to go on.
						ds.REQUIREMENTATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "REQUIREMENTATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							QM att;
							// The ATTACHMENT row is loaded into a fresh QM so that the link-table
							// data in ds is left alone.
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					// Reached when the link delete did not report 1 or no single ATTACHMENT row
					// was found. A removed link is not restored, and the method returns false.
					break;
				case 2:
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"TESTATTACHMENT"}, new string[]{" TESTID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "TESTATTACHMENT", true, true);
					if( ds.TESTATTACHMENT.Rows.Count == 1 ){
						ds.TESTATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "TESTATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							QM att;
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					break;
				case 3:
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"ISSUEATTACHMENT"}, new string[]{" ISSUEID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "ISSUEATTACHMENT", true, true);
					if( ds.ISSUEATTACHMENT.Rows.Count == 1 ){
						ds.ISSUEATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "ISSUEATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							QM att;
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					break;
			}
			// Also the result for any objType other than 1, 2 or 3.
			return false;
		}	
		/// <summary>
		/// Follows the same steps as the other Delete, but for type 1 it writes progress markers to
		/// the response. A fully successful delete of one row writes "Rows1", then "1", "2" and
		/// "3", giving "Rows1123". A missing link writes "Rows0" and returns false.
		/// </summary>
		public bool Delete(int id, int objId, int objType, System.Web.HttpResponse res){
			switch(objType){
				case 1:
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"REQUIREMENTATTACHMENT"}, new string[]{" REQUIREMENTID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "REQUIREMENTATTACHMENT", true, true);
					// The row count is written before the check, so it shows whether the link
					// lookup found anything.
					res.Write("Rows"+ds.REQUIREMENTATTACHMENT.Rows.Count);
					if( ds.REQUIREMENTATTACHMENT.Rows.Count == 1 ){
						res.Write("1");
						ds.REQUIREMENTATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "REQUIREMENTATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							res.Write("2");
							QM att;
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								res.Write("3");
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					break;
				case 2:
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"TESTATTACHMENT"}, new string[]{" TESTID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "TESTATTACHMENT", true, true);
					if( ds.TESTATTACHMENT.Rows.Count == 1 ){
						ds.TESTATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "TESTATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							QM att;
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					break;
				case 3:
					this.ds = comm.SelectDataSet(ds, true, new string[]{"*"}, new string[]{"ISSUEATTACHMENT"}, new string[]{" ISSUEID = "," AND ATTACHMENTID   = "}, new string[]{objId+"",id+""}, new string[]{}, "ISSUEATTACHMENT", true, true);
					if( ds.ISSUEATTACHMENT.Rows.Count == 1 ){
						ds.ISSUEATTACHMENT.Rows[0].Delete();
						if( comm.Delete(ds, "ISSUEATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) == 1){
							QM att;
							att = comm.SelectDataSet(new QM(), false, new string[]{"*"}, new string[]{"ATTACHMENT"}, new string[]{"ATTACHMENTID = "}, new string[]{id+""}, new string[]{}, "ATTACHMENT", true, true);
							if( att.ATTACHMENT.Rows.Count == 1 ){
								att.ATTACHMENT.Rows[0].Delete();
								if( comm.Delete(att, "ATTACHMENT", new string[]{"ATTACHMENTID = "}, new string[]{id+""}, true, true) != 1){
									return false;
								}else{
									return true;
								}
							}
						}
					}else{
						return false;
					}
					break;
			}
			return false;
		}	
		/// <summary>
		/// Writes att's bytes, not this instance's, to path. The path must contain a backslash:
		/// without one, LastIndexOf returns -1 and Substring(0, -1) throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void MakeFile(Attachment att, string path){
			byte[] file = att.file;
			if(!System.IO.Directory.Exists(path.Substring(0, path.LastIndexOf("\\")))){
				System.IO.Directory.CreateDirectory(path.Substring(0, path.LastIndexOf("\\")));
			}
			// FileMode.Create replaces an existing file, so writing to the same path twice keeps
			// only the second content.
			System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			fs.Write(file, 0, file.Length);
			fs.Close();
		}
		/// <summary>
		/// Returns the name alone, so printing or binding an attachment shows its file name.
		/// </summary>
		public override string ToString(){
			return this.name;
		}
		public int AttachmentId{
			get{return this.attachmentId;}
			set{this.attachmentId = value;}
		}
		public int ObjId{
			get{return this.objId;}
			set{this.objId = value;}
		}
		public int ObjType{
			get{return this.objType;}
			set{this.objType = value;}
		}
		public string Name{
			get{return this.name;}
			set{this.name = value;}
		}
		public string Path{
			get{return this.path;}
			set{this.path = value;}
		}
		/// <summary>
		/// Get and set share the array with the caller, so changing its elements changes this
		/// attachment's content.
		/// </summary>
		public byte[] File{
			get{return this.file;}
			set{this.file = value;}
		}
	}
}
