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
	///    This a Temporary class , that doesnot appear anywhere in the view, but this class takes care of opening an "Edit Requirement" or "Add Issue" 
	/// or "Add Schedule" or "Add Test". It basically takes Object ID and Object Type as Parameter, and sets appropriate Session Object, and does a server transfer to
	/// appropriate Add/Edit Aspx page. 
	/// </summary>
	public class SingleItem : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell Td1;
		protected System.Web.UI.WebControls.Label lblItemID;
		protected System.Web.UI.WebControls.TextBox txtID;
		protected System.Web.UI.WebControls.Button btnSubmit;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			SetDialogCaption(VrPage.GetString("Edit_View_Item"));
			GetProjectId(true);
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
				int iProj = GetProjectId();
				int id = Int32.Parse(txtID.Text);
				SetActiveId(id);
				
				int type = GetObjectType();
				string redirectionUrl = "";
				
				if (type == VrUtils.REQUIREMENTS_INDEX)
				{
					redirectionUrl = "EditAddRequirement.aspx?m=e";
				}	
				else if (type == VrUtils.ISSUES_INDEX)
				{
					redirectionUrl = "EditAddIssue.aspx?m=e";
				}	
				else if (type == 4)
				{
					redirectionUrl = "EditAddSchedule.aspx?m=e";
				}	
				else if (type == VrUtils.TESTS_INDEX)
				{
					redirectionUrl = "EditAddTest.aspx?m=e";
				}	
				
				Server.Transfer(redirectionUrl);
			}
			catch(System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch(Exception exc)
			{
				Rollback();
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
			finally
			{
				Commit();
				this.LoadTable();
			}
		}
	}
}
