/*
 * Shows a form for adding a requirement or editing the active one, and saves it. On the first
 * request Page_Load fills the type, priority and status drop-downs from their lookup tables, with
 * each entry's id as the item value. In edit mode it also preselects the entries that match the
 * existing requirement and copies its name and description into the form. btnSubmit_Click reads
 * the ids back through three small parsing helpers and either updates the active Requirement or
 * inserts a new one for the current project. The save runs inside a transaction whose failure path
 * rolls back and reports the error.
 */
namespace qm.WebPages
{
   using qm;
   using System;
   using System.ComponentModel;
   using System.Data;
   using System.Data.OleDb;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.UI;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using dormetro.db;
   using dormetro.WebPages;

   public class EditRequirement : ClientPage
   {
      protected System.Web.UI.WebControls.Label lblName;
      protected System.Web.UI.WebControls.TextBox txtRequirementName;
      protected System.Web.UI.WebControls.Label lblRequirementType;
      protected System.Web.UI.WebControls.DropDownList cmbRequirementType;
      protected System.Web.UI.WebControls.Label lblStatus;
      protected System.Web.UI.WebControls.DropDownList cmbStatus;
      protected System.Web.UI.WebControls.Label lblPriority;
      protected System.Web.UI.WebControls.DropDownList cmbPriority;
      protected System.Web.UI.WebControls.Label lblDescription;
      protected System.Web.UI.WebControls.TextBox txtRequirementDesc;
      protected System.Web.UI.WebControls.Button btnSubmit;
      protected System.Web.UI.WebControls.Button btnSubmitRequirement;

      protected void Page_Load(object sender, System.EventArgs e)
      {
         try
         {
            Response.Cache.SetNoStore();

            if (!IsPostBack)
            {
               int selected = -1;
               Requirement existingRequirement = null;

               if(IsEditMode())
               {
                  // The existing requirement is fetched before the lists are built because each
                  // loop below compares lookup ids against its fields.
                  existingRequirement = (Requirement)GetActiveObject(true);
               }

               int projectId =  GetProjectId(true);

               // Load
               if (projectId < 0)
                  return;

               // Each lookup object comes from CreateDataItem with its index constant, and Get
               // returns all of its rows to list.
               RequirementType requirementType = (RequirementType)CreateDataItem(VrUtils.REQUIREMENTTYPE_INDEX);
               RequirementType[] requirementTypes = requirementType.Get();

               Priority priority = (Priority)CreateDataItem(VrUtils.PRIORITY_INDEX);
               Priority[] priorities = priority.Get();

               Status status = (Status)CreateDataItem(VrUtils.STATUS_INDEX);
               Status[] statuss = status.Get();

               selected = -1;
               for (int i = 0; i < requirementTypes.Length; i++)
               {
                  // In edit mode the loop records the position of the entry whose id matches the
                  // requirement's. For example, if ids 5, 7 and 9 are listed and the requirement's
                  // type is 7, selected becomes 1. With no match it stays -1.
                  if(IsEditMode() && requirementTypes[i].RequirementTypeId == existingRequirement.RequirmentType)
                  {
                     selected = i;
                  }

                  ListItem tempItem = new ListItem(requirementTypes[i].RequirementTypeName, Convert.ToString(requirementTypes[i].RequirementTypeId));
                  cmbRequirementType.Items.Add(tempItem);
               }
               if(IsEditMode())
               {
                  // The index is applied after the loop because the item at that position exists
                  // only once all items have been added.
                  cmbRequirementType.SelectedIndex = selected;
               }


               // Reset before each list so that a match found in the previous list does not carry
               // over.
               selected = -1;
               for (int i = 0; i < priorities.Length; i++)
               {
                  if(IsEditMode() && priorities[i].PriorityId == existingRequirement.Priority)
                  {
                     selected = i;
                  }

                  ListItem tempItem = new ListItem(priorities[i].Name, Convert.ToString(priorities[i].PriorityId));
                  cmbPriority.Items.Add(tempItem);
               }
               if(IsEditMode())
               {
                  cmbPriority.SelectedIndex = selected;
               }

               selected = -1;
               for (int i = 0; i < statuss.Length; i++)
               {
                  if(IsEditMode() && statuss[i].StatusId == existingRequirement.Status)
                  {
                     selected = i;
                  }

                  ListItem tempItem = new ListItem(statuss[i].Name, Convert.ToString(statuss[i].StatusId));
                  cmbStatus.Items.Add(tempItem);
               }
               if(IsEditMode())
               {
                  cmbStatus.SelectedIndex = selected;
                  
                  // Name and description are copied only in edit mode; in add mode the text boxes
                  // stay as rendered.
                  txtRequirementDesc.Text = existingRequirement.RequirmentDesc;
                  txtRequirementName.Text = existingRequirement.CustomizedName;

                  SetDialogCaption(VrPage.GetString("Edit_Requirement"));
               }
               else
               {
                  // A new requirement starts on status NEW, which is the item whose value is "2"
                  // according to Status.Id.
                  cmbStatus.SelectedValue = Convert.ToString((int)Status.Id.NEW);
                  SetDialogCaption(VrPage.GetString("Add_Requirement"));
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
      ///		Required method for Designer support - do not modify
      ///		the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {    
      }
      #endregion

      private int SelectedRequirementTypeId()
      {
         // The item value is the id string written in Page_Load, so parsing it returns that lookup
         // id. This requires an item to be selected.
         return Int32.Parse(cmbRequirementType.SelectedItem.Value);
      }

      private int SelectedStatusId()
      {
         return Int32.Parse(cmbStatus.SelectedItem.Value);
      }

      private int SelectedPriorityId()
      {
         return Int32.Parse(cmbPriority.SelectedItem.Value);
      }

      /// <summary>
      /// Submit a requirement to be added or edited.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void btnSubmit_Click(object sender, System.EventArgs e)
      {
         try
         {
            // The transaction opens before the name check, so any exception from validation or
            // saving reaches the catch and Rollback.
            BeginTransaction();
            // Add Validation
            NonZeroLengthValidate(txtRequirementName, VrPage.GetString("Name"));
            

            User activeUser = GetActiveUser();
          
            if (IsEditMode())
            {
               Requirement existingRequirement;
               // Edit mode loads the active requirement again on each submit, because the local
               // variable from Page_Load does not survive the postback.
               existingRequirement = (Requirement)GetActiveObject(true);
            
               // Update receives the new type, the submitting user's id, the name, status,
               // priority and description, then -1, the requirement's own project id, and the
               // current time as a culture-formatted string. A true result means success, and
               // false becomes a VrException.
               if(existingRequirement.Update(SelectedRequirementTypeId(), activeUser.UserId, txtRequirementName.Text, 
                                             SelectedStatusId(), SelectedPriorityId(), txtRequirementDesc.Text, 
                                             -1, existingRequirement.ProjectId, DateTime.Now.ToString()))
                  DisplayMessage("Edit_Requirement_Success", VrPage.MSG_INFO);
               else
                  throw new VrException(VrPage.GetString("Edit_Requirement_Failure"));
            }
            else
            {
               // A new requirement takes the same values, but its project comes from GetProjectId
               // rather than from an existing record.
               Requirement requirement = new Requirement(SelectedRequirementTypeId(), activeUser.UserId, 
                                                         txtRequirementName.Text, SelectedStatusId(), SelectedPriorityId(),
                                                         txtRequirementDesc.Text, -1,
                  GetProjectId(), DateTime.Now.ToString());
               requirement.SetDataCmd(GetDataCmd());

               // Add returns a value above zero on success; any other result is raised as a
               // VrException for the catch to report.
               if (requirement.Add() > 0)
                  DisplayMessage("Add_Requirement_Success", VrPage.MSG_INFO);
               else
                  throw new VrException(VrPage.GetString("Add_Requirement_Failure"));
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
   }
}
