/*
 * Lets a user build or edit a test group from the current project's tests. Page_Load fills the
 * source list on the first request with each test's display name and id. btnAdd_Click and
 * btnRemove_Click move items between the source and destination lists, and btnUp_Click and
 * btnDown_Click reorder the destination list. btnSubmit_Click uses GetTestList to join the
 * destination list's selected ids into a comma-separated string. It then adds a new TestGroup, or
 * updates the one named by the id query parameter, inside a transaction. Every handler reports
 * exceptions through DisplayMessage and logs them.
 */
namespace qm.WebPages
{
   using qm;
   using System;
   using System.Collections;
   using System.ComponentModel;
   using System.Data;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.UI;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using dormetro.WebPages;


   /// <summary>
   /// Edit a Test Group
   /// </summary>
   public class EditAddTestGroup : ClientPage
   {
      protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
      protected System.Web.UI.WebControls.Label lblName;
      protected System.Web.UI.WebControls.TextBox txtName;
      protected System.Web.UI.WebControls.Label lblTestsToAdd;
      protected System.Web.UI.WebControls.ListBox cmbTestsToAdd;
      protected System.Web.UI.WebControls.Button btnAdd;
      protected System.Web.UI.WebControls.Button btnRemove;
      protected System.Web.UI.WebControls.Label lblAddedTests;
      protected System.Web.UI.WebControls.ListBox cmbAddedTests;
      protected System.Web.UI.WebControls.Button btnUp;
      protected System.Web.UI.WebControls.Button btnDown;
      protected System.Web.UI.WebControls.Button btnSubmit;

      protected void Page_Load(object sender, System.EventArgs e)
      {
         try
         {
            // Sets the no-store cache header so the browser asks for the page again instead of
            // reusing a stored copy of the lists.
            Response.Cache.SetNoStore();

            // The source list is filled only on the first request. On postbacks the items come
            // back from view state, including any moves made by the buttons, so filling it again
            // would add duplicates.
            if(!IsPostBack)
            {
               int projectId =  GetProjectId();

               // A negative project id ends the load with an empty source list.
               if (projectId < 0)
                  return;

               User activeUser = GetActiveUser();

               Test testObject = new Test();
               testObject.SetDataCmd(GetDataCmd());
               // Fetches the tests of the project; if there are none, the loop adds nothing and
               // the source list stays empty.
               Test[] tests = testObject.Get((long)projectId);

               for(int i = 0; i < tests.Length; i++)
               {
                  // Text is the test's CustomizedName and value is its TestId, which is the id
                  // GetTestList later joins into the saved string.
                  ListItem testItem = new ListItem(tests[i].CustomizedName, tests[i].TestId.ToString());
                  cmbTestsToAdd.Items.Add(testItem);
               }
            }
         }
         catch (Exception ex)
         {
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }
      }


      #region Web Form Designer generated code
      override protected void OnInit(EventArgs e)
      {
         //
         // CODEGEN: This call is required by the ASP.NET Web Form Designer.
         //
         InitializeComponent();
         base.OnInit(e);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {

      }

      #endregion

      /// <summary>
      /// Submit a test group to be added or edited.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnSubmit_Click(object sender, System.EventArgs e)
      {
         try
         {
            // The transaction opens before the name check and project lookup, so an exception from
            // validation or saving reaches the catch and Rollback. The finally block then runs
            // Commit and LoadTable whether or not the save succeeded.
            BeginTransaction();
            int projectId =  GetProjectId(true);
            NonZeroLengthValidate(txtName, "Name");
            string tests = GetTestList();

            if (IsEditMode() == false)
            {
               // Add a test Group
               TestGroup group = new TestGroup(txtName.Text, txtName.Text, tests, projectId);
               group.SetDataCmd(GetDataCmd());

               // Add returns a value above zero on success. Any other result becomes a VrException
               // with the localized failure text, which the catch below displays and logs.
               if (group.Add() > 0)
                  DisplayMessage("Add_TestGroup_Success", VrPage.MSG_INFO);
               else
                  throw new VrException(VrPage.GetString("Add_TestGroup_Failure"));
            }
            else
            {
               // In edit mode the group id comes from the id query string. If the value is missing
               // or not numeric, Int32.Parse throws, and the catch handles it like any other
               // failure.
               int groupId = Int32.Parse(Request.QueryString["id"]);
               TestGroup dataitem = new TestGroup();
               dataitem.SetDataCmd(GetDataCmd());
                  dataitem.TestGroupId = groupId;
               // Edit test group
               if(dataitem.Update(txtName.Text, txtName.Text, tests, projectId, 1))
                  DisplayMessage("Edit_TestGroup_Success", VrPage.MSG_INFO);
               else
                  throw new VrException(VrPage.GetString("Edit_TestGroup_Failure"));
            }
         }
         catch(Exception ex)
         {
            Rollback();
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }
         finally
         {
           Commit();
           LoadTable();
         }
      }

      /// <summary>
      /// Add a selected test
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnAdd_Click(object sender, System.EventArgs e)
      {
         try
         {
            // Remove the selected items from the source list and add them to the destination list
            IEnumerator enumerator = new ArrayList(cmbTestsToAdd.Items).GetEnumerator();
            // The loop runs over a copy of the items so each selected item can be removed from
            // cmbTestsToAdd inside it; removing from the collection being enumerated would break
            // the enumeration.
            while (enumerator.MoveNext())
            {
               ListItem item = (ListItem) enumerator.Current;
               if (item.Selected)
               { 
                  // The same ListItem object is moved, so its text and id travel with it, and
                  // every selected item moves in one click, not just the first.
                  cmbAddedTests.Items.Add(item);
                  cmbTestsToAdd.Items.Remove(item);
               }
            }
         }
         catch (Exception ex)
         {
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }
      }

      /// <summary>
      /// Remove a selected test.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnRemove_Click(object sender, System.EventArgs e)
      {
         try
         {
            
            // Remove the selected items from the destination list and put them back in the source list
            IEnumerator enumerator = new ArrayList(cmbAddedTests.Items).GetEnumerator();
            // Works the same way as btnAdd_Click in reverse. Returned items are appended to the
            // end of cmbTestsToAdd, so repeated add and remove can change the source list's order.
            while(enumerator.MoveNext())
            {
               ListItem item = (ListItem) enumerator.Current;
               if(item.Selected)
               {
                  cmbTestsToAdd.Items.Add(item);
                  cmbAddedTests.Items.Remove(item);
               }
            }
         }
         catch (Exception ex)
         {
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }
      }

      /// <summary>
      /// Move a selected test up.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnUp_Click(object sender, System.EventArgs e)
      {
         try
         {
            // Only the item at SelectedIndex moves, swapping places with the one above. For index
            // 2 it is removed and reinserted at 1, while index 0 is already at the top and
            // returns.
            int index = cmbAddedTests.SelectedIndex;
            if (index == 0)
               return;

            ListItem item = cmbAddedTests.SelectedItem;
            cmbAddedTests.Items.Remove(item);
            cmbAddedTests.Items.Insert(index - 1, item);
         }
         catch (Exception ex)
         {
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }

      }

      /// <summary>
      /// Move selected test down.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnDown_Click(object sender, System.EventArgs e)
      {

         try
         {
            int index = cmbAddedTests.SelectedIndex;
            // The last item, at index Count - 1, cannot move down. With Count 4 and index 1, the
            // item is removed and reinserted at 2, which places it after the item that was below
            // it.
            if (index >= cmbAddedTests.Items.Count - 1)
               return;

            ListItem item = cmbAddedTests.SelectedItem;
            cmbAddedTests.Items.Remove(item);
            cmbAddedTests.Items.Insert(index + 1, item);
         }
         catch (Exception ex)
         {
            DisplayMessage(ex);
            VrUtils.LogMessage(ex);
         }
      }

      /// <summary>
      /// Get list of the currently selected tests in importance order.
      /// </summary>
      /// <returns></returns>
      private string GetTestList()
      {
         // Builds the id string in the destination list's current order, so Up and Down decide the
         // order stored with the group. Only items whose Selected flag is set are included. With
         // values 4, 9 and 2 all selected the result is "4,9,2", and with none selected it stays
         // an empty string.
         string tests = "";

         IEnumerator enumerator = cmbAddedTests.Items.GetEnumerator();
         while(enumerator.MoveNext())
         {
            ListItem item = (ListItem) enumerator.Current;
            if(item.Selected)
            {
               if (tests.Length == 0)
                  tests += item.Value;
               else
                  tests += "," + item.Value;
            }
         }
         return tests;
      }

   }
}
