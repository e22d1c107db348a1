/*
 * Platform wraps one row of the PLATFORM table (id, name, description, active flag) and reads and
 * writes that table through the inherited comm object. Lookups fill the typed dataset ds and copy
 * its rows into new Platform objects, each given the same comm through SetDataCmd so that it can
 * later run Add, Update or Delete itself. Deleting is soft: Delete sets ACTIVE to 0 instead of
 * removing the row, and Get() asks only for rows with ACTIVE = 1. Update and Delete work on the
 * platformId already held, so GetFromKey, Get or Add must set it first.
 */
using System;
using System.Linq;

namespace qm
{
    public class Platform : DataItem
    {
        //fields
        private int platformId;
        private string platformName;
        private string platformDesc;
        private int active;

        //ref to the dataset.  QM is the myapplication + a postfix
        private QM ds = new QM();

        //Constructors
        public Platform() { platformName = ""; platformDesc = ""; }
        /// <summary>
        /// Leaves platformId and active at 0 until a lookup or Add sets them.
        /// </summary>
        public Platform(string name, string desc) { platformName = name; platformDesc = desc; }


        //Methods
        public Platform GetFromKey(int platId)
        {
            Platform p = null;
            // The id is turned into a string and paired with the " PLATFORMID= " fragment. With no
            // matching row, ds.PLATFORM[0] has nothing to read, so the call fails instead of
            // returning null.
            comm.SelectDataSet(ds,
                false,
                new string[] { "PLATFORMID", "PLATFORMNAME", "PLATFORMDESC", "ACTIVE" },
                new string[] { "PLATFORM  " },
                new string[] { " PLATFORMID=  " },
                new string[] { Convert.ToString(platId) },
                new string[] { }, "PLATFORM", true, true);
            p = new Platform(ds.PLATFORM[0].PLATFORMNAME, ds.PLATFORM[0].PLATFORMDESC);
            p.platformId = ds.PLATFORM[0].PLATFORMID;
            p.active = ds.PLATFORM[0].ACTIVE;
            // Hands over this object's comm so the returned Platform can run its own database
            // calls.
            p.SetDataCmd(comm);
            return p;
        }

        public Platform[] Get()
        {
            Platform[] platforms = null;
            // The two fragments pair with "-1" and "1", leaving out id -1 and inactive rows. The
            // returned dataset replaces ds.
            ds = comm.SelectDataSet(ds,
                false,
                new string[] { "Platformid", "Platformname", "Platformdesc", "Active" },
                new string[] { "Platform   " },
                new string[] { "Platformid <> ", " AND ACTIVE = " },
                new string[] { "-1", "1" },
                new string[] { }, "PLATFORM", true, true);
            // Sized by the rows returned, so an empty result gives an empty array, not null.
            platforms = new Platform[ds.PLATFORM.Rows.Count];
            for (int i = 0; i < platforms.Length; i++)
            {
                platforms[i] = new Platform(ds.PLATFORM[i].PLATFORMNAME, ds.PLATFORM[i].PLATFORMDESC);
                platforms[i].platformId = ds.PLATFORM[i].PLATFORMID;
                platforms[i].SetDataCmd(comm);
            }
            return platforms;
        }

        public System.Collections.ArrayList Get(int id)
        {
            // Gives back the raw list from comm.SelectArrayList instead of Platform objects.
            System.Collections.ArrayList arrayList = comm.SelectArrayList(new string[] { "Platformid", "Platformname", "Platformdesc", "Active" }, new string[] { "Platform    " }, new string[] { "Platformid   = " }, new string[] { id + "" }, 0);
            return arrayList;
        }


        public int Add()
        {
            // Stages the row in the local dataset with id 0 and active 1, the same values sent to
            // Insert.
            ds.PLATFORM.AddPLATFORMRow(0, platformName, platformDesc, 1);
            // The value Insert returns becomes platformId, so later Update or Delete on this
            // object targets the new row.
            platformId = (int)comm.Insert(ds, "PLATFORM",
                new string[] {
                    "PLATFORMID",
                    "PLATFORMNAME",
                    "PLATFORMDESC",
                    "ACTIVE"
                },
                new string[] {
                    0 + "",
                    platformName==null?"":platformName.ToString(),
                    platformDesc==null?"":platformDesc.ToString(),
                    "1"
                },
                null
            );
            return platformId;
        }

        /// <summary>
        /// The refresh loads only ACTIVE = 1 rows, so for an inactive or unknown id
        /// FindByPLATFORMID finds no row and setting "Active" on it throws.
        /// </summary>
        public bool Delete()
        {
            //get fresh dataset from db
            ds = comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "PLATFORM" }, new string[] { " ACTIVE   =  " }, new string[] { "1" }, new string[] { }, "PLATFORM", true, true);

            //retrieve the row from dataset with primary key = platformId
            //make changes to row
            ds.PLATFORM.FindByPLATFORMID(platformId)["Active"] = 0;
            //updatet db 
            if (comm.Update(ds, "PLATFORM",
                new string[] {
                    "ACTIVE"
                },
                new string[] {
                    "0"
                },
                new string[]{
                    " PLATFORMID = "
                },
                new string[]{
                    platformId+""
                },
                true, true) == 1
            )
            {
                // True only when comm.Update reports exactly one affected row.
                return true;
            }
            return false;
        }
        /// <summary>
        /// The row is looked up by its id whether active or not, so an inactive platform can be
        /// edited and reactivated.
        /// </summary>
        public bool Update(string name, string desc, int active)
        {
            ds = comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "PLATFORM" }, new string[] { " PLATFORMID = " }, new string[] { platformId + "" }, new string[] { }, "PLATFORM", true, true);
            System.Data.DataRow dr = ds.PLATFORM.FindByPLATFORMID(platformId);
            // BeginEdit and EndEdit apply the three new values to the row together.
            dr.BeginEdit();
            dr["PLATFORMNAME"] = name;
            dr["PLATFORMDESC"] = desc;
            dr["ACTIVE"] = active;
            dr.EndEdit();
            if (comm.Update(ds, "PLATFORM",
                new string[] { "PLATFORMNAME", "PLATFORMDESC", "ACTIVE" },
                new string[] { "", "", "" },
                new string[] { "PLATFORMID = " },
                new string[] { platformId.ToString() },
                true, true) == 1
            )
            {
                // As in Delete, success means exactly one affected row.
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Lists that call ToString show the platform name.
            return platformName;
        }



        //Properties
        public int PlatformId { get { return platformId; } set { platformId = value; } }
        /// <summary>
        /// Setters change only the fields; nothing reaches the database until Add or Update runs.
        /// </summary>
        public string PlatformName { get { return platformName; } set { platformName = value; } }
        public string PlatformDesc { get { return platformDesc; } set { platformDesc = value; } }
        public int Active { get { return active; } set { active = value; } }

        //Arrays
        public static string[] platformFields = { "ID", "Platform", "Description", "Active" };


    }
}
