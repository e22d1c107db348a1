/*
 * Links the active requirement, test or issue to items of one of the other two kinds, and removes
 * such links. The cmbLink choice names the other kind. PopulateLinks fills lstAssociations with
 * the items already linked and records their ids in associations. PopulateItems then lists the
 * project's items of that kind whose ids are not in associations, so PopulateLinks must run first.
 * btnLink_Click links the item picked in lstItems and btnUnlink_Click unlinks the one picked in
 * lstAssociations, each inside a transaction. RequirementTest takes a requirement id then a test
 * id, IssueRequirement a requirement id then an issue id, and TestIssue an issue id then a test
 * id.
 */
namespace qm.WebPages
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using dormetro.WebPages;
	using dormetro;

	/// <summary>
	///		This is an internal dialog used for linking 2 items. If this is a requirement object in the session object, then it 
	///	displays the issues associated with the requirement and allows the user to link existing issues. It also shows all issues
	///	in the project and allows the user to link/unlink issues to the requirement.
	/// </summary>
	public class LinkItems : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblLink;
		protected System.Web.UI.WebControls.DropDownList cmbLink;
		protected System.Web.UI.WebControls.Label lblAssociations;
		protected System.Web.UI.WebControls.ListBox lstAssociations;
		protected System.Web.UI.WebControls.Label lblItems;
		protected System.Web.UI.WebControls.ListBox lstItems;
		protected System.Web.UI.WebControls.Button btnUnlink;
		protected System.Web.UI.WebControls.Button btnLink;
	
		/// <summary>
		/// Maps each linked item's id to its name for the current kind. Each page instance starts
		/// empty, and PopulateLinks clears and refills it.
		/// </summary>
		protected Hashtable associations = new Hashtable();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Response.Cache.SetNoStore();
				SetDialogCaption(VrPage.GetString("Linked_Items"));
				// Runs on every request, postbacks included, before the first-request setup below.
				GetProjectId(true);

				if(!IsPostBack)
				{
					// Item values are fixed keys that the other methods compare against, while the
					// texts are localized.
					ListItem reqItem = new ListItem(VrPage.GetString("Requirements"), "Requirements");
					ListItem testItem = new ListItem(VrPage.GetString("Tests"), "Tests");
					ListItem issueItem = new ListItem(VrPage.GetString("Issues"), "Issues");

					// The combo offers only the two kinds other than the active object's. For a
					// requirement, Tests comes first and is the initial choice.
					int type = GetObjectType();
					if (type == VrUtils.REQUIREMENTS_INDEX)
					{
						this.cmbLink.Items.Add(testItem);
						this.cmbLink.Items.Add(issueItem);
					}
					else if (type == VrUtils.TESTS_INDEX)
					{
						this.cmbLink.Items.Add(reqItem);
						this.cmbLink.Items.Add(issueItem);
					}
					else if (type == VrUtils.ISSUES_INDEX)
					{
						this.cmbLink.Items.Add(reqItem);
						this.cmbLink.Items.Add(testItem);
					}
					// Order matters, because PopulateItems filters on the associations that
					// PopulateLinks has just filled.
					PopulateLinks();
					PopulateItems();
				}
			}
			catch(Exception x)
			{
				DisplayMessage(x);
				VrUtils.LogMessage(x);
			}
		}

		private void PopulateLinks()
		{
			associations.Clear();
			this.lstAssociations.Items.Clear();

			int id = GetActiveId(true);
			int type = GetObjectType();

			// When the object type is none of the three kinds, both lstAssociations and
			// associations stay empty.
			if (type == VrUtils.REQUIREMENTS_INDEX)
			{
				if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
				{
					// The active id fills the requirement side and -1 the test side. Get then
					// returns Test objects, as the cast shows.
					RequirementTest iSubObj = new RequirementTest(id, -1);
					iSubObj.SetDataCmd(GetDataCmd());
					Test[] ts = (Test[])iSubObj.Get();
					for (int i=0;i<ts.Length;i++)
					{
						// Hashtable.Add throws on a repeated key, so an id returned twice by Get
						// ends the whole fill with an exception.
						associations.Add(ts[i].TestId, ts[i].CustomizedName);
						ListItem li = new ListItem(ts[i].CustomizedName, Convert.ToString(ts[i].TestId));
						lstAssociations.Items.Add(li);
					}
				}
				else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
				{
					IssueRequirement iSubObj = new IssueRequirement(id, -1);
					iSubObj.SetDataCmd(GetDataCmd());
					Issue[] iss = (Issue[])iSubObj.Get();
					for (int i=0;i<iss.Length;i++)
					{
						associations.Add(iss[i].IssueId, iss[i].CustomizedName);
						ListItem li = new ListItem(iss[i].CustomizedName, Convert.ToString(iss[i].IssueId));
						lstAssociations.Items.Add(li);
					}
				}
			}
			else if (type == VrUtils.TESTS_INDEX)
			{
				if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
				{
					// The same link class with the sides swapped: -1 on the requirement side
					// returns the requirements linked to this test.
					RequirementTest iSubObj = new RequirementTest(-1, id);
					iSubObj.SetDataCmd(GetDataCmd());
					Requirement[] reqs = (Requirement[])iSubObj.Get();
					for (int i=0;i<reqs.Length;i++)
					{
						associations.Add(reqs[i].RequirmentId, reqs[i].CustomizedName);
						ListItem li = new ListItem(reqs[i].CustomizedName, Convert.ToString(reqs[i].RequirmentId));
						lstAssociations.Items.Add(li);
					}
				}
				else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
				{
					// The issue side is -1, so Get returns the issues linked to this test.
					TestIssue iSubObj = new TestIssue(-1, id);
					iSubObj.SetDataCmd(GetDataCmd());
					Issue[] iss = (Issue[])iSubObj.Get();
					for (int i=0;i<iss.Length;i++)
					{
						associations.Add(iss[i].IssueId, iss[i].CustomizedName);
						ListItem li = new ListItem(iss[i].CustomizedName, Convert.ToString(iss[i].IssueId));
						lstAssociations.Items.Add(li);
					}
				}
			}
			else if (type == VrUtils.ISSUES_INDEX)
			{
				if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
				{
					IssueRequirement iSubObj = new IssueRequirement(-1, id);
					iSubObj.SetDataCmd(GetDataCmd());
					Requirement[] reqs = (Requirement[])iSubObj.Get();
					for (int i=0;i<reqs.Length;i++)
					{
						associations.Add(reqs[i].RequirmentId, reqs[i].CustomizedName);
						ListItem li = new ListItem(reqs[i].CustomizedName, Convert.ToString(reqs[i].RequirmentId));
						lstAssociations.Items.Add(li);
					}
				}
				else if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
				{
					// The test side is -1 here, so Get returns the tests linked to this issue.
					TestIssue iSubObj = new TestIssue(id, -1);
					iSubObj.SetDataCmd(GetDataCmd());
					Test[] ts = (Test[])iSubObj.Get();
					for (int i=0;i<ts.Length;i++)
					{
						associations.Add(ts[i].TestId, ts[i].CustomizedName);
						ListItem li = new ListItem(ts[i].CustomizedName, Convert.ToString(ts[i].TestId));
						lstAssociations.Items.Add(li);
					}
				}
			}
		}

		private void PopulateItems()
		{
			int projID = GetProjectId();
			// A negative project id returns before lstItems is even cleared.
			if (projID < 0)
			{
				return;
			}

			lstItems.Items.Clear();

			if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
			{
				Requirement req = new Requirement();
				req.SetDataCmd(GetDataCmd());
				Requirement[] reqs = req.Get(projID);
				for (int i=0;i<reqs.Length;i++)
				{
					// A missing key reads as null, so only unlinked requirements are offered. With
					// linked ids 5 and 9 and project ids 5, 7 and 9, only 7 is listed.
					if (associations[reqs[i].RequirmentId] == null)
					{
						ListItem li = new ListItem(reqs[i].CustomizedName, Convert.ToString(reqs[i].RequirmentId));
						lstItems.Items.Add(li);
					}
				}
			}
			else if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
			{
				Test test = new Test();
				test.SetDataCmd(GetDataCmd());
				// The project id is widened to long for this Get call.
				Test[] ts = test.Get((long)projID);
				for (int i=0;i<ts.Length;i++)
				{
					if (associations[ts[i].TestId] == null)
					{
						ListItem li = new ListItem(ts[i].CustomizedName, Convert.ToString(ts[i].TestId));
						lstItems.Items.Add(li);
					}
				}
			}
			else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
			{
				Issue iss = new Issue();
				iss.SetDataCmd(GetDataCmd());
				Issue[] issues = iss.Get(projID);
				for (int i=0;i<issues.Length;i++)
				{
					if (associations[issues[i].IssueId] == null)
					{
						ListItem li = new ListItem(issues[i].CustomizedName, Convert.ToString(issues[i].IssueId));
						lstItems.Items.Add(li);
					}
				}
			}
		}

		protected void btnLink_Click(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				bool result = false;

				int type = GetObjectType();
				int id = GetActiveId(true);
				// With nothing selected the handler returns, but the finally block still commits
				// and reloads.
				if (lstItems.SelectedItem == null || lstItems.SelectedItem.Value == null)
				{
					return;
				}
				// Item values are ids that PopulateItems wrote as text.
				int itemid = Convert.ToInt32(lstItems.SelectedItem.Value);

				// For each pairing, the active id and itemid go into the constructor in the order
				// its class expects. So the same class appears with swapped arguments depending on
				// the active type.
				if (type == VrUtils.REQUIREMENTS_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
					{
						RequirementTest iSubObj = new RequirementTest(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
					{
						IssueRequirement iSubObj = new IssueRequirement(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
						
					}
				}
				else if (type == VrUtils.TESTS_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
					{
						RequirementTest iSubObj = new RequirementTest(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
					{
						TestIssue iSubObj = new TestIssue(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
					}
				}
				else if (type == VrUtils.ISSUES_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
					{
						IssueRequirement iSubObj = new IssueRequirement(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
					{
						TestIssue iSubObj = new TestIssue(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						result = (iSubObj.Add() > 0);
					}
				}
				// result stays false when no branch matched or Add returned zero or less, and
				// either case shows Operation_Failed.
				if (result)
				{
					DisplayMessage("Operation_Success", VrPage.MSG_INFO);
				}
				else
				{
					DisplayMessage("Operation_Failed", VrPage.MSG_ERROR);
				}
			}
			catch(Exception x)
			{
				// An exception rolls back and is reported, and the finally block then still runs
				// Commit and LoadTable.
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

		protected void btnUnlink_Click(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				bool result = false;

				int type = GetObjectType();
				int id = GetActiveId(true);
				// Unlinking works from lstAssociations, whose values are the ids of existing
				// links.
				if (lstAssociations.SelectedItem == null || lstAssociations.SelectedItem.Value == null)
				{
					return;
				}
				int itemid = Convert.ToInt32(lstAssociations.SelectedItem.Value);

				if (type == VrUtils.REQUIREMENTS_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
					{
						RequirementTest iSubObj = new RequirementTest(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						// Delete reports success as a bool, while Add returns a count.
						result = iSubObj.Delete();
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
					{
						IssueRequirement iSubObj = new IssueRequirement(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						result = iSubObj.Delete();
					}
				}
				else if (type == VrUtils.TESTS_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
					{
						RequirementTest iSubObj = new RequirementTest(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = iSubObj.Delete();
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Issues"))
					{
						TestIssue iSubObj = new TestIssue(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = iSubObj.Delete();
					}
				}
				else if (type == VrUtils.ISSUES_INDEX)
				{
					if (this.cmbLink.SelectedItem.Value.Equals("Requirements"))
					{
						IssueRequirement iSubObj = new IssueRequirement(itemid, id);
						iSubObj.SetDataCmd(GetDataCmd());
						result = iSubObj.Delete();
					}
					else if (this.cmbLink.SelectedItem.Value.Equals("Tests"))
					{
						TestIssue iSubObj = new TestIssue(id, itemid);
						iSubObj.SetDataCmd(GetDataCmd());
						result = iSubObj.Delete();
					}
				}
				if (result)
				{
					DisplayMessage("Operation_Success", VrPage.MSG_INFO);
				}
				else
				{
					DisplayMessage("Operation_Failed", VrPage.MSG_ERROR);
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

		protected void cmbLink_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebuilds both lists for the newly chosen kind, links first so the filter is current.
			// There is no try/catch here, so exceptions leave the handler.
			PopulateLinks();
			PopulateItems();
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
	}
}
