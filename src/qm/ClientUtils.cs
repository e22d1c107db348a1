/*
 * Maps numeric object-type codes to the data classes that load items by id, and picks the delete
 * call from an item's runtime type. Each loader receives the caller's DataCmd before its query
 * runs.
 */
namespace qm{
    using System.Web;
    using System.Security.Cryptography;
    using System.Drawing.Drawing2D;
    using dormetro.db;

    public class ClientUtils : VrUtils
    {
        /// <summary>
        /// Handles codes 1 Requirement, 2 Test, 3 Issue, 4 Schedule and 41 Filter. Any other code,
        /// or a Requirement id with no rows, gives null.
        /// </summary>
        public static object GetObjectFromId(DataCmd dataCmd, int objectType, int id)
        {
            object obj = null;

            if(objectType == 1)
            {
                Requirement req = new Requirement();
                req.SetDataCmd(dataCmd);
                // The Requirement lookup returns an array, so only its first element is kept.
                Requirement[] reqs = req.Get((long)id);
                if(reqs.Length > 0)
                    obj = reqs[0];
            }else if(objectType == 4)
            {
                Schedule sched = new Schedule();
                sched.SetDataCmd(dataCmd);
                obj = sched.Get((long)id);
            }else if(objectType == 2)
            {
                Test test = new Test();
                test.SetDataCmd(dataCmd);
                obj = test.Get(id);
            }else if(objectType == 3)
            {
                Issue issue = new Issue();
                issue.SetDataCmd(dataCmd);
                obj = issue.Get((long)id);
            }else if(objectType == 41)
            {
                Filter filter = new Filter();
                filter.SetDataCmd(dataCmd);
                obj = filter.GetFromKey(id);
            }

            return obj;
        }

        /// <summary>
        /// Only code 101, which loads a TestStep, is handled; other codes give null.
        /// </summary>
        public static object GetObjectFromSubId(DataCmd dataCmd, int objectType, int id)
        {
            object obj = null;

            if(objectType == 101)
            {
                TestStep testStp = new TestStep();
                testStp.SetDataCmd(dataCmd);
                obj = testStp.Get((long)id);
            }

            return obj;
        }

        /// <summary>
        /// Returns false for unhandled types. The id string is used only for Schedule, where
        /// int.Parse throws if it is not a number.
        /// </summary>
        public static bool DeleteItem(object item, string id)
        {
            bool ok = false;

            if(item is Requirement)
                ok = ((Requirement)item).Delete();
            else if(item is Schedule)
                ok = ((Schedule)item).Delete(int.Parse(id));
            else if(item is Test)
                ok = ((Test)item).Delete();
            else if(item is Issue)
                ok = ((Issue)item).Delete();
            else if(item is Filter)
                ok = ((Filter)item).Delete();

            return ok;
        }
    }
}
