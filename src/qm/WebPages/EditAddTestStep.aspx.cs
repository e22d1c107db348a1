namespace qm.WebPages
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using dormetro.WebPages;


	/// <summary>
	///	   This class provides the user with an option to either edit or add a "Test Step" in the application and is invoked from the
	/// "Edit Test" dialog. 
	/// </summary>
	public class EditAddTestStep : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblStep;
		protected System.Web.UI.WebControls.TextBox txtStep;
		protected System.Web.UI.WebControls.Label lblAction;
		protected System.Web.UI.WebControls.TextBox txtAction;
		protected System.Web.UI.WebControls.Label lblComments;
		protected System.Web.UI.WebControls.TextBox txtComment;
		protected System.Web.UI.WebControls.Label lblExpectedResult;
		protected System.Web.UI.WebControls.TextBox txtExpectedResult;
		protected System.Web.UI.WebControls.Button btnSubmit;


		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsPostBack)
				{
					Test test = (Test)GetActiveObject(true);
		
					if (IsEditMode())
					{
						TestStep ti = (TestStep)GetActiveSubObject();
						txtStep.Text = ti.Step;
						txtAction.Text = ti.Actions;
						txtComment.Text = ti.Comment;
						txtExpectedResult.Text = ti.ExpectedResult;
						SetDialogCaption(VrPage.GetString("Edit_Test_Step"));
					}
					else
					{
						SetDialogCaption(VrPage.GetString("Add_Test_Step"));
					}
				}
			}
			catch(Exception x)
			{
				DisplayMessage(x);
				VrUtils.LogMessage(x);
			}
		}

		protected override void OnInit(EventArgs e)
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

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				if (!IsEditMode())
				{
					Test test = (Test)GetActiveObject(true);
					TestStep ti = new TestStep(test.TestId, txtStep.Text, txtAction.Text, txtComment.Text, txtExpectedResult.Text);
					ti.SetDataCmd(GetDataCmd());
					if (ti.Add() > 0)
					{
						DisplayMessage("Add_TestStep_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Add_TestStep_Failure"));
					}
				}
				else
				{
					TestStep ti = (TestStep)GetActiveSubObject();
					if (ti.Update(txtStep.Text, txtAction.Text, txtComment.Text, txtExpectedResult.Text))
					{
						DisplayMessage("Edit_TestStep_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Edit_TestStep_Failure"));
					}
				}
			}
			catch(Exception x)
			{
				Rollback();
				DisplayMessage(x);
				VrUtils.LogMessage(x);
			}
			finally
			{
				Commit();
				this.LoadTable();
			}
		}
	}
}
