namespace qm.WebPages
{
   using qm;
   using System;
   using System.ComponentModel;
   using System.Data;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.UI;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using System.Data.OleDb;
   using dormetro.WebPages;

   /// <summary>
   /// Execute a Test
   /// </summary>
   public class Execution : ClientPage
   {
      protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
      protected System.Web.UI.WebControls.Label lblCloseVtest;
      protected System.Web.UI.WebControls.Label lblSystemUsername;
      protected System.Web.UI.WebControls.TextBox txtUsername;
      protected System.Web.UI.WebControls.Label lblSystemPassword;
      protected System.Web.UI.WebControls.TextBox txtPassword;
      protected System.Web.UI.WebControls.Label lblMachineName;
      protected System.Web.UI.WebControls.TextBox txtMachineName;
      protected System.Web.UI.WebControls.Button btnSubmit;
      protected System.Web.UI.WebControls.Label Label2;
      protected System.Web.UI.WebControls.Label Label4;

      protected void Page_Load(object sender, System.EventArgs e)
      {
         try
         {
            // Visibility and the default machine name are set only on first load; view state keeps
            // them on postback.
            if(!IsPostBack)
            {
               SetDialogCaption(VrPage.GetString("Execution_Parameters"));
               object dataitem = GetActiveObject(true);

               // If active object is a Test
               if (dataitem is Test)
               {
                  Test testObject = (Test)dataitem;

                  // For a .vtest file, execute directly
                  if (testObject.TestType == Test.VTEST)
                  {
                     txtMachineName.Visible = false;
                     lblMachineName.Visible = false;
                     lblCloseVtest.Visible = false;
                  }

                  // For a .test file, ask for machine, user/password
                  else if (testObject.TestType == Test.TEST)
                  {
                     txtMachineName.Visible = true;
                     lblMachineName.Visible = true;                     
                     // Defaults to the web server's host name in upper case, and the user can
                     // overwrite it.
                     txtMachineName.Text = System.Net.Dns.GetHostName().ToUpper();
                     lblCloseVtest.Visible = true;
                  }

                  // For a .csv file, don't allow execution
                  else
                  {
                     // Any other test type is rejected here, and the catch below shows the
                     // message.
                     throw new VrException(VrPage.GetString("Manual_Test_No_Execution"));
                  }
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
      /// Submit the selected test for execution.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnSubmit_Click(object sender, System.EventArgs e)
      {
         try
         {
            // The execute call runs inside a transaction; the catch rolls it back, and the finally
            // block commits and reloads the table.
            BeginTransaction();
            String database = (String)Session["Database"];
            User activeUser = GetActiveUser();
            object dataitem =  GetActiveObject(true);

            // Execute a Test
            if (dataitem is Test)
            { 
               Test testObject = (Test)dataitem;

               // Machine name
               string machineName = Environment.MachineName;

               // Only TEST takes the typed machine name; VTEST keeps
               // Environment.MachineName, and any other type is not executed.
               if (testObject.TestType == Test.TEST)
                  machineName = txtMachineName.Text;
               else if (testObject.TestType != Test.VTEST)
                  throw new VrException(VrPage.GetString("Manual_Test_No_Execution"));

               // Username and password are taken from the text boxes for every test type, even
               // when the machine field is hidden.
               testObject.Execute(activeUser.UserId, database, txtUsername.Text, txtPassword.Text, machineName);
               DisplayMessage("Test_Execution_Success", VrPage.MSG_INFO);

            }
            else
            {
               // If the active object is not a Test, nothing runs and No_Item_Selected is raised.
               throw new VrException(VrPage.GetString("No_Item_Selected")); 
            }
         }
         catch(Exception ex)
         {
            Rollback();
            DisplayMessage(ex, true);
            VrUtils.LogMessage(ex);
         }
         finally
         {
           Commit();
           LoadTable();
         }
      }
   }
}
