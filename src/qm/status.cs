namespace qm
{
   using dormetro.db;
   using System;
   using System.Collections;
   using System.Data;
   using System.Data.OleDb;

   /// <summary>
   /// Status object that represents the Status table.
   /// </summary>
   public class Status : DataItem
   {
      /// <summary>
      /// Column headings for the four STATUS fields, in the same order that ViewStatus selects
      /// them.
      /// </summary>
      public static string[] statusFields = {"ID", "Status Name", "Description", "Active"};

      /// <summary>
      /// These numbers are used as STATUSID values (EditRequirement writes NEW's as an item value),
      /// so they must match the rows in the table.
      /// </summary>
      public enum Id : int {COMMENT = 0, UNCONFIRMED = 1, NEW = 2, ASSIGNED = 3, REOPENED = 4, FIXED = 5, VERIFIED = 6, CLOSED = 7};

      private int statusId;
      private string statusName;
      private string statusDesc;
      private int active;
      private QM ds = new QM();

      public Status()
      {
      }

      public Status(string name, string desc)
      {
         statusName = name;
         statusDesc = desc;
      }

      /// <summary>
      /// Method to retrieve a Status Object from the database based on the specified key.
      /// </summary>
      /// <returns>A Status object.</returns>
      public Status GetFromKey(int id)
      {
          Status status = null;
         
          // Precondition: id must exist, because row 0 is read below without checking the row
          // count.
          comm.SelectDataSet(ds, false, new String[]{"STATUSID", "STATUSNAME", "STATUSDESC", "ACTIVE"}, new String[]{"Status   "},
             new String[]{" StatusID =  "}, new String[]{Convert.ToString(id)}, new String[0], "Status", true, true);

          status = new Status(this.ds.STATUS[0].STATUSNAME, this.ds.STATUS[0].STATUSDESC);
          // The returned object shares this command so it can run its own Update or Delete.
          status.SetDataCmd(comm);
          status.active = this.ds.STATUS[0].ACTIVE;
          status.statusId = this.ds.STATUS[0].STATUSID;

          return status;
      }

      // Lookup the ID for a given Name
      public int GetFromName(string name)
      {
         comm.SelectDataSet(ds, false, new String[]{"STATUSID"}, new String[]{"STATUS   "}, new String[]{" STATUSNAME =  "},
            new String[]{name}, new String[0], "Status", true, true);
         // Returns -1 when no status has that name.
         if(this.ds.STATUS.Count > 0)
            return this.ds.STATUS[0].STATUSID;
         return -1;
      }


      /// <summary>
      /// This method retrieves all the Status from the database.
      /// </summary>
      /// <returns>A list of status.</returns>
      public Status[] Get()
      {
         Status[] list = null;

         // Selects every row whose id is not -1, so -1 never appears in the result.
         comm.SelectDataSet(ds, false, new String[]{"STATUSID", "STATUSNAME", "STATUSDESC"}, new String[]{"STATUS   "},
            new String[]{" STATUSID <> "}, new String[]{"-1"}, new String[0], "STATUS", true, true);

         // The array size follows the row count, so an empty table gives a zero-length array,
         // never null.
         list = new Status[ds.STATUS.Rows.Count];

         for(int i = 0; i < ds.STATUS.Rows.Count; i++)
         {
            list[i] = new Status(this.ds.STATUS[i].STATUSNAME, this.ds.STATUS[i].STATUSDESC);
            // Only id, name and description are copied, so Active keeps its default of 0.
            list[i].statusId = this.ds.STATUS[i].STATUSID;
            list[i].SetDataCmd(comm);
         }

         return list;

      }

      /// <summary>
      /// This method returns the status from the specified Id
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public ArrayList Get(int id)
      {
         ArrayList array;

         // String.Concat(id) turns the int into the text value the where clause needs.
         array = comm.SelectArrayList(new String[]{"StatusId", "StatusName", "StatusDesc", "Active"},
            new String[]{"Status   "}, new String[]{"StatusId   = "}, new String[]{String.Concat(id)}, 0);

         return array;
         
      }
            /// <summary>
      /// This method retrieves all the status.
      /// </summary>
      /// <returns>A dataset containing all the status</returns>
      public DataTable ViewStatus()
      {
            // Results are loaded into the table named TEMP and returned by that name.
            this.ds = comm.SelectDataSet(ds, false, new String[]{"STATUS.STATUSID", "STATUS.STATUSNAME", 
                                                           "STATUS.STATUSDESC", "STATUS.ACTIVE"}, 
                                                           new String[]{"STATUS"}, 
                                                           new String[]{"STATUS.STATUSID <> "},
                                                           new String[]{"-1"}, new String[0], "TEMP", true, true);
		
 
            return this.ds.Tables["TEMP"];
      }


      /// <summary>
      /// This method is responsible to add a status to the database.
      /// </summary>
      /// <returns>If successfull returns the new id else -1.</returns>
      public int Add()
      {
         // If an active status already has this name, nothing is inserted and -1 is returned;
         // inactive names do not block the insert.
         if(comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"STATUS"}, 
                              new String[]{"STATUSNAME = ", " AND ACTIVE   =  "}, new String[]{this.statusName, "1"},
                              new String[0], "STATUS", true, true).STATUS.Rows.Count == 0)
         {
            this.ds.STATUS.AddSTATUSRow(0, this.statusName, this.statusDesc, 1);
            // 0 is written as the id, and the stored id is taken from Insert's return value.
            this.statusId = (int)comm.Insert(ds, "STATUS", new String[]{"STATUSID", "STATUSNAME", "STATUSDESC", "ACTIVE"},
               new String[]{String.Concat(0), this.statusName+"", this.statusDesc+"", "1"}, null);

            return statusId;
         }

         return -1;
      }


      /// <summary>
      /// This method is responsible to delete a status from the database.
      /// </summary>
      /// <returns>If successfully deleted returns true else false.</returns>
      public bool Delete()
      {
         // Delete is a soft delete: ACTIVE is set to 0 and the row stays in the table.
         this.ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"STATUS"}, new String[0], new String[0],
            new String[0], "STATUS", true, true);
         // statusId must be in the loaded table, because FindBySTATUSID returns null otherwise.
         this.ds.STATUS.FindBySTATUSID(this.statusId)["Active"] = 0;
        
         // True only when exactly one row was changed.
         if(comm.Update(this.ds, "STATUS", new String[]{"ACTIVE"}, new String[]{"0"}, 
            new String[]{" STATUSID = "}, new String[]{String.Concat(this.statusId)}, true, true) == 1)
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Method to update a status to the Status table in the database based on the specified keys.
      /// </summary>
      /// <returns>True if successful else false.</returns>
      public bool Update(string name, string desc, int active)
      {
         this.ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"STATUS"}, new String[0], new String[0],
            new String[0], "STATUS", true, true);
         // Same precondition as Delete; BeginEdit and EndEdit apply the three column changes
         // together.
         System.Data.DataRow editRow = this.ds.STATUS.FindBySTATUSID(this.statusId);
         editRow.BeginEdit();
         editRow["STATUSNAME"] = name;
         editRow["STATUSDESC"] = desc;
         editRow["ACTIVE"] = active;
         editRow.EndEdit();

         // True only when exactly one row was changed.
         if(comm.Update(this.ds, "STATUS", new String[]{"STATUSNAME", "STATUSDESC", "ACTIVE"}, 
                             new String[]{"", "", ""}, new String[]{"STATUSID = "}, new String[]{this.statusId.ToString()}, true, true) == 1)
         {
            return true;
         }
            
         return false;
      }

      /// <summary>
      /// Returns the name, so a list bound to Status objects shows the status name.
      /// </summary>
      public override string ToString()
      {
         return this.statusName;
      }


      #region Properties

      public int StatusId
      {
         get { return this.statusId; }
         set { this.statusId = value; }
      }

      public string Name
      {
         get { return this.statusName; }
         set { this.statusName = value; }
      }

      public string Description
      {
         get { return this.statusDesc; }
         set { this.statusDesc = value; }
      }

      public int Active
      {
         get { return this.active; }
         set { this.active = value; }
      }

      #endregion
   }
}
