/*
 * Shows a dialog that adds or edits one Test. On the first request Page_Load fills the type,
 * status and priority lists from their stored rows, using each row's id as the item value. In edit
 * mode it also copies the active Test's fields into the controls. btnSubmit_Click reads those ids
 * back through SelectedTestTypeId, SelectedStatusId and SelectedPriorityId. It then calls Update
 * on the active Test, or Add on a new one, inside a transaction. Failures are shown and logged
 * rather than thrown.
 */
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
	///    This is a dialog shown to "Add/Edit" Test for a project. Test is not same as a "Test Step". One Test can have N
	///  number of "Test Steps" associated. These "Test Steps" are handled by another page , EditAddTestStep.aspx.
	/// </summary>
	public class EditAddTest : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.DropDownList cmbType;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.DropDownList cmbStatus;
		protected System.Web.UI.WebControls.Label lblPriority;
		protected System.Web.UI.WebControls.DropDownList cmbPriority;
		protected System.Web.UI.WebControls.Label lblScriptFilePath;
		protected System.Web.UI.WebControls.TextBox txtScriptPath;
		protected System.Web.UI.WebControls.Label lblFunctionality;
		protected System.Web.UI.WebControls.TextBox txtFunctionality;
		protected System.Web.UI.WebControls.Label lblShouldIterate;
		protected System.Web.UI.WebControls.DropDownList cmbShouldIterate;
		protected System.Web.UI.WebControls.Label lblRisk;
		protected System.Web.UI.WebControls.TextBox txtRisk;
		protected System.Web.UI.WebControls.Label lblDescription;
		protected System.Web.UI.WebControls.TextBox txtDesc;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtScript;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Response.Cache.SetNoStore();
				if (!IsPostBack)
				{
					int selIndex = -1;
					Test test = null;
					if (IsEditMode())
					{
						test = (Test)GetActiveObject(true);
					}

					int projid = GetProjectId(true);
					// A negative project id stops loading before any list is cleared or filled.
					if (projid < 0)
					{
						return;
					}

					TestType tt = (TestType)this.CreateDataItem(VrUtils.TESTTYPE_INDEX);
					Priority pr = (Priority)this.CreateDataItem(VrUtils.PRIORITY_INDEX);
					Status st = (Status)this.CreateDataItem(VrUtils.STATUS_INDEX);

					TestType[] typs = tt.Get();
					Priority[] prs = pr.Get();
					Status[] sts = st.Get();
					// Clearing first leaves only the loaded rows and the two Yes/No items in the
					// lists.
					cmbType.Items.Clear();
					cmbStatus.Items.Clear();
					cmbPriority.Items.Clear();
					cmbShouldIterate.Items.Clear();
					cmbShouldIterate.Items.Add(VrPage.GetString("Yes"));
					cmbShouldIterate.Items.Add(VrPage.GetString("No"));

					if (IsEditMode())
					{
						txtName.Text = test.CustomizedName;
						SetDialogCaption(VrPage.GetString("Edit_Test"));
					}
					else
					{
						SetDialogCaption(VrPage.GetString("Add_Test"));
					}
					for (int i=0;i<typs.Length;i++)
					{
						// Every row is added, so i is both the row index and the list index, and a
						// match gives the list position directly.
						if (IsEditMode() && typs[i].TestTypeId == test.TestType)
						{
							selIndex = i;
						}
						cmbType.Items.Add(typs[i].TestTypeName);
						// The id goes into the item value, which SelectedTestTypeId parses back on
						// submit.
						cmbType.Items[i].Value = typs[i].TestTypeId.ToString();
					}
					if (IsEditMode())
					{
						// If no type matched, selIndex is still -1, which clears the selection.
						cmbType.SelectedIndex = selIndex;
					}
					// Resetting keeps a match from the type loop from carrying over to the status
					// list.
					selIndex = -1;
					for (int i=0;i<sts.Length;i++)
					{
						if (IsEditMode() && sts[i].StatusId == test.Status)
						{
							selIndex = i;
						}
						cmbStatus.Items.Add(sts[i].Name);
						cmbStatus.Items[i].Value = sts[i].StatusId.ToString();
					}
					if (IsEditMode())
					{
						cmbStatus.SelectedIndex = selIndex;
					}
					selIndex = -1;
					for (int i=0;i<prs.Length;i++)
					{
						if (IsEditMode() && prs[i].PriorityId == test.Priority)
						{
							selIndex = i;
						}
						cmbPriority.Items.Add(prs[i].Name);
						cmbPriority.Items[i].Value = Convert.ToString(prs[i].PriorityId);
					}
					if (IsEditMode())
					{
						cmbPriority.SelectedIndex = selIndex;

						txtScriptPath.Text = test.ScriptPath;

						txtDesc.Text = test.TestDesc;
						txtFunctionality.Text = test.Functionality;
						// Risk is shown as text and is sent back as text on submit.
						txtRisk.Text = Convert.ToString(test.Risk);
						// ShouldIterate 1 selects Yes at index 0, and any other value selects No
						// at index 1.
						if (test.ShouldIterate == 1)
						{
							cmbShouldIterate.SelectedIndex = 0;
						}
						else
						{
							cmbShouldIterate.SelectedIndex = 1;
						}
					}
					else
					{
						// New tests start with the status whose id is 2 preselected, chosen by
						// item value rather than by position.
						cmbStatus.SelectedValue = Convert.ToString(2);
						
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

		private int SelectedTestTypeId()
		{
			// Parses the id stored as the item value. With no selected item, SelectedItem is null
			// and this throws, and the submit handler catches it.
			return Int32.Parse(this.cmbType.SelectedItem.Value);
		}
		private int SelectedStatusId()
		{
			return Int32.Parse(this.cmbStatus.SelectedItem.Value);
		}
		private int SelectedPriorityId()
		{
			return Int32.Parse(this.cmbPriority.SelectedItem.Value);
		}

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The early return below still runs the finally block, so Commit and LoadTable run
				// on every path.
				BeginTransaction();	
				// The name is checked before any project or user lookup or save.
				NonZeroLengthValidate(txtName, VrPage.GetString("Name"));
				int projid = GetProjectId();
				if (projid < 0)
				{
					return;
				}
				User u = GetActiveUser();
				if (IsEditMode())
				{
					Test test = (Test)GetActiveObject(true);
					// The iterate flag is 1 only when the selected text equals Yes, otherwise 0.
					int iterflag = cmbShouldIterate.SelectedItem.Text.Equals("Yes")?1:0;
					if (test.Update(SelectedTestTypeId(), u.UserId, txtName.Text, SelectedStatusId(),
						SelectedPriorityId(), "", txtScriptPath.Text, txtDesc.Text, 
						txtFunctionality.Text, txtRisk.Text, iterflag))
					{
						DisplayMessage("Edit_Test_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Edit_Test_Failure"));
					}
				}
				else
				{
					int iterflag = cmbShouldIterate.SelectedItem.Text.Equals("Yes")?1:0;
					Test test = new Test(SelectedTestTypeId(), u.UserId, txtName.Text, 
						SelectedStatusId(), SelectedPriorityId(), "", 
						txtScriptPath.Text, txtDesc.Text, 
						txtFunctionality.Text, txtRisk.Text, iterflag, -1, projid);
					test.SetDataCmd(GetDataCmd());
					// A result above zero counts as success. Anything else becomes a VrException,
					// which the catch turns into a rollback, a message and a log entry.
					if (test.Add() > 0)
					{
						DisplayMessage("Add_Test_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Add_Test_Failure"));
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
