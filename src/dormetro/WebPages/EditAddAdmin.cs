/*
 * One page adds or edits admin records of many kinds, chosen by GetObjectType and by the "cmd"
 * query value "actionsadd" or "actionsedit". On first load, InitPage decides which of the three
 * labelled drop-downs show. InitFields then fills the name, description, active flag and
 * drop-downs from the loaded object when editing, or from defaults when adding. On submit,
 * btnSubmit_Click rebuilds the record from the form and calls the type's Update/Edit or Add/Save
 * inside a transaction. The bEdit field must be set before InitFields runs, because the Populate
 * helpers read the field and not InitFields' parameter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dormetro;
using qm;
using qm.WebPages;
using dormetro.db;

namespace dormetro.WebPages
{
	public class EditAddAdmin : AdminPage
	{
		protected HtmlTableCell dialogcaption;
		protected Label lblOne;
		protected DropDownList cmbOne;
		protected Label lblTwo;
		protected DropDownList cmbTwo;
		protected Label lblThree;
		protected DropDownList cmbThree;
		protected Label lblName;
		protected TextBox txtName;
		protected Label lblDescription;
		protected TextBox txtDescription;
		protected Label lblUsers;
		protected ListBox lstUsers;
		protected Label lblActive;
		protected DropDownList cmbActive;
		protected Button btnSubmit;
		protected Label Label1;

		/// <summary>
		/// False on every new request. Page_Load sets it for an edit on first load, and
		/// btnSubmit_Click sets it from "cmd" on submit. PopulateUsers, PopulateReleases and
		/// PopulateGroups read it to decide preselection.
		/// </summary>
		private bool bEdit = false;

		public WindowsUI wui = new WindowsUI();

		//-------------------------------------------------------------------------
		protected void Page_Load (object sender, EventArgs e)
		{
			try
			{
				// Form fields are filled only on the first request; on postback their values come
				// back from view state, so refilling them would overwrite what the user typed.
				if (!IsPostBack)
				{
					InitPage ();
					String theCmd = Request.QueryString["cmd"];
					if (theCmd != null)
					{
						// Determine whether this is an Add or Edit request.
						if(theCmd.Equals ("actionsadd"))
						{
							lblActive.Visible = false;
							cmbActive.Visible = false;
							// In add mode no object is passed. Lists then get no preselection,
							// except that PopulateUsers selects every user.
							InitFields (null, false);

							SetEditAddDialogCaption (false);
						}
						else if (theCmd.Equals ("actionsedit"))
						{
							bEdit = true;
							// "Yes" sits at index 0 and "No" at index 1. InitFields relies on this
							// order to map Active 1 to index 0, and btnSubmit_Click maps index 0
							// back to active = 1.
							ListItem theItem = new ListItem (GetString("Yes"), "Yes");
							cmbActive.Items.Add(theItem);
							theItem = new ListItem (GetString("No"), "No");
							cmbActive.Items.Add(theItem);
							cmbActive.SelectedIndex = 0;

							int nObjectId = GetActiveId(true);
							object theObject = null;
							// If the active id is not positive or no object is found, the fields
							// stay empty while the caption still shows edit mode.
							if (nObjectId > 0)
							{
								theObject = GetObjectFromId (nObjectId);
								if (theObject != null)
								{
									InitFields (theObject, true);
								}
							}

							SetEditAddDialogCaption (true);
						}
						cmbActive.Visible = false;
						lblActive.Visible = false;
					}
				}
			}
			catch (Exception ex)
			{
				DisplayMessage (ex);
				VrUtils.LogMessage(ex);
			}
		}

		//-------------------------------------------------------------------------
		private void PopulateReleases (int projectId, int selectedReleaseId)
		{
			// Clears and refills cmbTwo with the releases of the given project. A release is
			// preselected only when bEdit is true and its id matches, so passing -1 selects
			// nothing.
			cmbTwo.Items.Clear();
			Release release = (Release) CreateDataItem (VrUtils.RELEASES_INDEX);
			Release [] releaseList = release.Get (projectId);
			ListItem theItem;
			foreach (Release rls in releaseList)
			{
				theItem = new ListItem (rls.Name, Convert.ToString (rls.ReleaseId));
				if (bEdit && selectedReleaseId == rls.ReleaseId)
				{
					theItem.Selected = true;
				}
				cmbTwo.Items.Add (theItem);
			}
		}
	
		//-------------------------------------------------------------------------
		private void PopulateUsers (Hashtable userMap)
		{
			// In edit mode only users whose id is a key in userMap are selected. In add mode every
			// user starts selected, so a new project is assigned all users unless some are
			// deselected.
			lstUsers.Items.Clear();
			User user = (User) CreateDataItem (VrUtils.USERS_INDEX);
			User [] userList = user.Get ();
			ListItem theItem;
			foreach (User usr in userList)
			{
				theItem = new ListItem (usr.UserName, Convert.ToString (usr.UserId));
				if (bEdit)
				{
					if (userMap.Contains (usr.UserId))
					{
						theItem.Selected = true;
					}
				}
				else
				{
					theItem.Selected = true;
				}
                lstUsers.Items.Add(theItem);
			}
		}

		//-------------------------------------------------------------------------
		private void PopulateGroups (int selectedGroupId)
		{
			// Fills cmbThree with all groups and, in edit mode, preselects the one whose id
			// matches selectedGroupId.
			cmbThree.Items.Clear();
			Group grp= (Group) CreateDataItem (VrUtils.GROUPS_INDEX);
			Group [] groupList =grp.Get ();
			ListItem theItem;
			foreach (Group grp2 in groupList)
			{
				theItem = new ListItem (grp2.Name, Convert.ToString (grp2.GroupId));
				if (bEdit && selectedGroupId == grp2.GroupId)
				{
					theItem.Selected = true;
				}
				cmbThree.Items.Add (theItem);
			}
		}
		
		//-------------------------------------------------------------------------
		private void InitPage ()
		{
			// Only the label text passed to InitLabels decides which label and drop-down pairs
			// show; a null hides both controls of that pair.
			int nTable = GetObjectType();
			switch (nTable)
			{
				case VrUtils.MODULES_INDEX:
				{
					InitLabels (GetString ("Project"), null, null);
					break;
				}

				case VrUtils.BUILDS_INDEX:
				{
					InitLabels (GetString ("Project"), GetString ("Release"), null);
					break;
				}

				case VrUtils.RELEASES_INDEX:
				{
					InitLabels (GetString ("Project"), null, null);
					break;
				}

				case VrUtils.PERMISSIONS_INDEX:
				{
					InitLabels (GetString ("PermissionType"), null, null);
					break;
				}

				default:
				{
					InitLabels (null, null, null);
					break;
				}
			}
		}
		
		//-------------------------------------------------------------------------
		private void InitFields (Object obj, bool bEdit)
		{
            // The users list is hidden for every type and shown again only in the projects branch.
            lblUsers.Visible = false;
            lstUsers.Visible = false;
			int nTable = GetObjectType ();
            if (nTable == VrUtils.PROJECTS_INDEX)
			{
				Project theProj = (Project) obj;
				lblActive.Visible = false;
				cmbActive.Visible = false;
				lblUsers.Visible = true;
				lstUsers.Visible = true;
				// Keys are the user ids already linked to the project, and the value 1 is only a
				// placeholder. The map stays empty when adding.
				Hashtable userMap = new Hashtable ();
				if (bEdit)
				{
					txtName.Text = theProj.Name;
					txtDescription.Text = theProj.Description;
					ProjectUser projectUser = new ProjectUser();
					projectUser.SetDataCmd (GetDataCmd());
					int [] userList = projectUser.Get ((int) theProj.ProjecId);
					for (int i=0; i < userList.Length; i++)
					{
						userMap [userList [i]] = 1;
					}
				}
				PopulateUsers (userMap);
			}
			else if (nTable == VrUtils.MODULES_INDEX)
			{
				Module theModule = (Module) obj;
				if (bEdit)
				{
					txtName.Text = theModule.ModuleName;
					txtDescription.Text = theModule.ModuleDesc;
					// Active 1 selects index 0 ("Yes"); any other value selects index 1 ("No").
					cmbActive.SelectedIndex = (theModule.Active == 1) ? 0 : 1;
					PopulateProjects (theModule.ProjectId);
				}
				else
				{
					PopulateProjects (0);
				}
			}
            else if (nTable == VrUtils.BUILDS_INDEX )
			{
				Build theBuild = (Build) obj;
				if (bEdit)
				{
					txtName.Text = theBuild.BuildName;
					txtDescription.Text = theBuild.BuildDesc;
					cmbActive.SelectedIndex = (theBuild.Active == 1) ? 0 : 1;
					PopulateProjects (theBuild.ProjectId);
					// Releases are loaded for the build's own project so that its release can be
					// preselected.
					PopulateReleases (theBuild.ProjectId, theBuild.ReleaseId);
				}
				else
				{
					PopulateProjects (0);
					// GetSelectedProject reads cmbOne right after it was filled. A DropDownList
					// reports its first item as selected when none is marked, so the releases
					// shown belong to the first project listed. With no projects it returns -1 and
					// shows an error.
					PopulateReleases (GetSelectedProject (), -1);
				}
				// Changing the project posts back at once, and cmbOne_SelectedIndexChanged then
				// reloads the release list.
				cmbOne.AutoPostBack = true;
			}
            else if (nTable == VrUtils.RELEASES_INDEX )
			{
				Release theRelease = (Release) obj;
				if (bEdit)
				{
					txtName.Text = theRelease.Name;
					txtDescription.Text = theRelease.Description;
					cmbActive.SelectedIndex = (theRelease.Active == 1) ? 0 : 1;
					PopulateProjects (theRelease.ProjectId);
				}
				else
				{
					PopulateProjects (0);
				}
			}
			else if ( nTable == VrUtils.GROUPS_INDEX )
			{
				Group group = (Group) obj;
				if (bEdit)
				{
					txtName.Text = group.Name;
					txtDescription.Text = group.Desc;
					cmbActive.SelectedIndex = (group.Active == 1) ? 0 : 1;
				}
                
				// Group types fill cmbOne, and in edit mode the current group's type is
				// preselected.
				GroupType theType = (GroupType) CreateDataItem (VrUtils.GROUPTYPES_INDEX);
                GroupType [] allTypes = theType.Get();       
				foreach (GroupType item in allTypes)
				{
					ListItem listItem = new ListItem (item.Name,
						Convert.ToString (item.GroupTypeId));
					if (bEdit && item.GroupTypeId == group.GroupTypeId)
					{
						listItem.Selected = true;
					}
					cmbOne.Items.Add (listItem);
				}
			}
			else if (nTable == VrUtils.PERMISSIONS_INDEX)
			{
				Permission theObj = (Permission) obj;
				if (bEdit)
				{
					txtName.Text = theObj.Name;
					txtDescription.Text = theObj.Description;
				}
			}
			else if (nTable == VrUtils.REQUIREMENTTYPE_INDEX)
			{
				RequirementType theObj = (RequirementType) obj;
				if (bEdit)
				{
					txtName.Text = theObj.RequirementTypeName;
					txtDescription.Text = theObj.RequirementTypeDesc;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.TESTTYPE_INDEX)
			{
				TestType theObj = (TestType) obj;
				if (bEdit)
				{
					txtName.Text = theObj.TestTypeName;
					txtDescription.Text = theObj.TestTypeDesc;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.ISSUETYPE_INDEX)
			{
				IssueType theObj = (IssueType) obj;
				if (bEdit)
				{
					txtName.Text = theObj.IssueTypeName;
					txtDescription.Text = theObj.IssueTypeDesc;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.PRIORITY_INDEX)
			{
				Priority theObj = (Priority) obj;
				if (bEdit)
				{
					txtName.Text = theObj.Name;
					txtDescription.Text = theObj.Description;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.FREQUENCY_INDEX)
			{
				Frequency theObj = (Frequency) obj;
				if (bEdit)
				{
					txtName.Text = theObj.Name;
					txtDescription.Text = theObj.Description;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.SEVERITY_INDEX)
			{
				Severity theObj = (Severity) obj;
				if (bEdit)
				{
					txtName.Text = theObj.Name;
					txtDescription.Text = theObj.Description;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.STATUS_INDEX)
			{
				Status theObj = (Status) obj;
				if (bEdit)
				{
					txtName.Text = theObj.Name;
					txtDescription.Text = theObj.Description;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.PLATFORM_INDEX)
			{
				Platform theObj = (Platform) obj;
				if (bEdit)
				{
					txtName.Text = theObj.PlatformName;
					txtDescription.Text = theObj.PlatformDesc;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
			else if (nTable == VrUtils.TESTRESULT_INDEX)
			{
				TestResult theObj = (TestResult) obj;
				if (bEdit)
				{
					txtName.Text = theObj.TestResultName;
					txtDescription.Text = theObj.TestResultDesc;
					cmbActive.SelectedIndex = (theObj.Active == 1) ? 0 : 1;
				}
			}
		}

		//-------------------------------------------------------------------------
		private void PopulateProjects (int projectId)
		{
			// Appends every project to cmbOne and preselects the one whose id equals projectId.
			// Add mode passes 0, so an item is preselected only if some project has id 0.
			Project project = (Project) CreateDataItem (VrUtils.PROJECTS_INDEX);
			Project [] projectList = project.Get ();
			ListItem theItem;
			foreach (Project prj in projectList)
			{
				theItem = new ListItem (prj.Name, Convert.ToString (prj.ProjecId));
				if (prj.ProjecId == projectId)
				{
					theItem.Selected = true;
				}
				cmbOne.Items.Add (theItem);
			}
		}
		
		//-------------------------------------------------------------------------
		private int GetSelectedProject ()
		{
			// Returns -1 and shows a "no project selected" error when cmbOne has no selection;
			// otherwise it returns the item value as an int.
			ListItem li = cmbOne.SelectedItem;
			if (li == null)
			{
				DisplayMessage ("No_Project_Selected", VrPage.MSG_ERROR);
				return -1;
			}
			return Convert.ToInt32 (li.Value);
		}

        //-------------------------------------------------------------------------
        private int[] GetSelectedUsers()
        {
            // Gathers the ids of selected items in list order. Example: values 3, 7 and 9 with 3
            // and 9 selected give [3, 9]; with nothing selected the array is empty.
            ArrayList list = new ArrayList();
            for (int i = 0; i < lstUsers.Items.Count; i++)
            {
                if (lstUsers.Items[i].Selected)
                {
                    list.Add(int.Parse(lstUsers.Items[i].Value));
                }
            }
            int[] theList = new int[list.Count];
            for (int j = 0; j < list.Count; j++)
            {
                theList[j] = (int) list[j];
            }
            return theList;
        }

		//-------------------------------------------------------------------------
		private int GetSelectedGroup ()
		{
			// Returns -1 when nothing is selected. Unlike GetSelectedProject, it shows no message.
			ListItem li = cmbThree.SelectedItem;
			if (li == null)
			{
				return -1;
			}
			return Convert.ToInt32 (li.Value);
		}
		
		//-------------------------------------------------------------------------
		private void InitLabels (string labelOne, string labelTwo, string labelThree)
		{
			// Each non-null label shows its label and drop-down and sets the label text; each null
			// hides both.
			if (labelOne == null)
			{
				lblOne.Visible = false;
				cmbOne.Visible = false;
			}
			else
			{
				lblOne.Visible = true;
				cmbOne.Visible = true;
				lblOne.Text = labelOne;
			}
			if (labelTwo == null)
			{
				lblTwo.Visible = false;
				cmbTwo.Visible = false;
			}
			else
			{
				lblTwo.Visible = true;
				cmbTwo.Visible = true;
				lblTwo.Text = labelTwo;
			}
			if (labelThree == null)
			{
				lblThree.Visible = false;
				cmbThree.Visible = false;
			}
			else
			{
				lblThree.Visible = true;
				cmbThree.Visible = true;
				lblThree.Text = labelThree;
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

		//-------------------------------------------------------------------------
		// The add/edit operations are combined since many of the semantics are the same.
		protected void btnSubmit_Click(object sender, EventArgs e)
		{
			try
			{
				BeginTransaction();
				// The name is checked before any branch writes data.
				NonZeroLengthValidate (this.txtName, GetString ("Name"));
				
				String theCmd = Request.QueryString["cmd"];
				int nType = GetObjectType();
				int nEditId = -1;
				// If "cmd" is missing, Equals is called on null. The resulting exception lands in
				// the catch block.
				if(theCmd.Equals ("actionsedit"))
				{
					bEdit = true;
					nEditId = GetActiveId(true);
				}

				String _name = this.txtName.Text;
				String _desc = this.txtDescription.Text;
                // Index 0 ("Yes") gives active 1 and anything else gives 0. In add mode cmbActive
                // has no items, but nActive is used only by the edit branches.
                int nActive = (cmbActive.SelectedIndex == 0) ? 1 : 0;


                // ------------------------------------------------------
				if (nType == VrUtils.PROJECTS_INDEX)
				{
					bool bRetVal = true;
                    // The project is built with the active user's id, and the same id is passed to
                    // Update when editing.
                    Project aProject = new Project (_name, _desc, GetActiveUser().UserId);
					aProject.SetDataCmd (GetDataCmd());
					if (bEdit)
					{
						aProject.ProjecId = nEditId;
						bRetVal = aProject.Update (_name, _desc, GetActiveUser().UserId);
					}
					else
					{
						// Save returns the new id, and a positive value counts as success. That id
						// then keys the user assignment below.
						nEditId = (int) aProject.Save();
						bRetVal = (nEditId > 0);
					}

					
					if (bRetVal)
					{
						ProjectUser projectUser = new ProjectUser();
						projectUser.SetDataCmd (GetDataCmd());
						// Passes the project id and the user ids currently selected in lstUsers; a
						// false result is treated as a failure of the whole add or edit.
						bRetVal = projectUser.Update (nEditId, GetSelectedUsers());
					}
					if (bRetVal)
					{
						if (bEdit)
						{
							DisplayMessage("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage("Add_Item_Success", VrPage.MSG_INFO);
						}
					}
					else
					{
						// A failure here throws instead of only showing a message, so the catch
						// block rolls back both the project write and the user assignment.
						if (bEdit)
						{
							throw new VrException (GetString("Edit_Item_Failure"));
						}
						throw new VrException (GetString("Add_Item_Failure"));
					}
				}
				else if (nType == VrUtils.MODULES_INDEX)
				{
					// The module's project comes from cmbOne. If nothing is selected, -1 is used
					// and an error message is shown.
					int projectId = GetSelectedProject();
					Module theModule = new Module (_name, _desc, projectId);
					theModule.SetDataCmd (GetDataCmd());
					if (bEdit)
					{
						theModule.ModuleId = nEditId;
						// This branch and those below report failure through DisplayMessage
						// without throwing, so the catch block and its Rollback are not reached.
						if (theModule.Update (_name, _desc, projectId, nActive))
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if (theModule.Add () > 0)
						{
							DisplayMessage ("Add_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Add_Item_Failure", VrPage.MSG_ERROR);
						}
					}
				}
				else if (nType == VrUtils.BUILDS_INDEX)
				{
					int projectId = GetSelectedProject();
					// Reads the release from cmbTwo. If cmbTwo has no items, SelectedItem is null
					// and the resulting exception is handled by the catch block.
					int releaseId = Convert.ToInt32 (this.cmbTwo.SelectedItem.Value);
					Build build = new Build (releaseId, projectId, _name, _desc);
					build.SetDataCmd (GetDataCmd());
					if (bEdit)
					{
						build.BuildId = nEditId;
						if (build.Update (releaseId, projectId, _name, _desc, nActive))
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if (build.Add () > 0)
						{
							DisplayMessage ("Add_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Add_Item_Failure", VrPage.MSG_ERROR);
						}
					}
				}
				else if (nType == VrUtils.RELEASES_INDEX)
				{
					int projectId = GetSelectedProject();
					Release release = new Release (projectId, _name, _desc);
					release.SetDataCmd (GetDataCmd());
					if (bEdit)
					{
						release.ReleaseId = nEditId;
						if (release.Update (projectId, _name, _desc, nActive))
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if (release.Add () > 0)
						{
							DisplayMessage ("Add_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Add_Item_Failure", VrPage.MSG_ERROR);
						}
					}
				}
				else if ( nType == VrUtils.GROUPS_INDEX )
				{
					// For the time being we only allow PROJECT groups
					int groupTypeId = 1;
					Group group = new Group (groupTypeId, _name, _desc);
					group.SetDataCmd (GetDataCmd());
					if (bEdit)
					{
						group.GroupId = nEditId;
						if (group.Edit (groupTypeId, _name, _desc, nActive))
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ("Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						// Add returns the new group id, and a positive id leads on to the
						// permissions page for that group.
						int nNewId = group.Add ();
						if (nNewId > 0)
						{
							// Commit this transaction before moving on to the permissions page.
							String strURL = "EditPermissions.aspx?gid=" + nNewId;
							// Commits before the redirect so the new group is stored; the redirect
							// does not end the request, so the finally block still runs.
							Commit();
							LoadTable();
							Response.Redirect (strURL, false);
						}
						else
						{
							DisplayMessage ("Add_Item_Failure", VrPage.MSG_ERROR);
						}
					}
				}
				else if (nType == VrUtils.REQUIREMENTTYPE_INDEX )
				{
					RequirementType reqType = new RequirementType (_name, _desc);
					reqType.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						reqType.RequirementTypeId = nEditId;
						if ( reqType.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( reqType.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.TESTTYPE_INDEX )
				{
					TestType testType = new TestType (_name, _desc);
					testType.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						testType.TestTypeId = nEditId;
						if ( testType.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( testType.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.ISSUETYPE_INDEX )
				{
					IssueType issueType = new IssueType (_name, _desc);
					issueType.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						issueType.IssueTypeId = nEditId;
						if ( issueType.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( issueType.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.PRIORITY_INDEX)
				{
					Priority priority = new Priority (_name, _desc);
					priority.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						priority.PriorityId = nEditId;
						if ( priority.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( priority.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.FREQUENCY_INDEX)
				{
					Frequency freq = new Frequency (_name, _desc);
					freq.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						freq.FrequencyId = nEditId;
						if ( freq.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( freq.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.SEVERITY_INDEX)
				{
					Severity severity = new Severity (_name, _desc);
					severity.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						severity.SeverityId = nEditId;
						if ( severity.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( severity.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.STATUS_INDEX)
				{
					Status status = new Status (_name, _desc);
					status.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						status.StatusId = nEditId;
						if ( status.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( status.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.PLATFORM_INDEX)
				{
					Platform platform = new Platform (_name, _desc);
					platform.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						platform.PlatformId = nEditId;
						if ( platform.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( platform.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
				else if (nType == VrUtils.TESTRESULT_INDEX)
				{
					TestResult testResult = new TestResult (_name, _desc);
					testResult.SetDataCmd (GetDataCmd());
					if ( bEdit )
					{
						testResult.TestResultId = nEditId;
						if ( testResult.Update( _name, _desc, nActive ) )
						{
							DisplayMessage ("Edit_Item_Success", VrPage.MSG_INFO);
						}
						else
						{
							DisplayMessage ( "Edit_Item_Failure", VrPage.MSG_ERROR);
						}
					}
					else
					{
						if ( testResult.Add () > 0 )
						{
							DisplayMessage ( "Add_Item_Success", VrPage.MSG_INFO );
						}
						else
						{
							DisplayMessage ( "Add_Item_Failure", VrPage.MSG_ERROR );
						}
					}
				}
			}
			catch (Exception ex)
			{
				Rollback();
				DisplayMessage (ex);
				VrUtils.LogMessage (ex);
			}
			finally
			{
				// Runs on every path, including after the catch block, then reloads the table so
				// that lists reflect the latest data.
				Commit();
				LoadTable();
			}
		}

		//-------------------------------------------------------------------------
		protected void cmbOne_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only builds depend on the selected project for a second list, so other types ignore
			// this event. On postback bEdit is false, so no release is preselected.
			int nType = GetObjectType();
			if (nType == VrUtils.BUILDS_INDEX)
			{
				PopulateReleases (GetSelectedProject(), -1);
			}
		}
	}
}
