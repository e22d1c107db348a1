/*
 * Activation page that lets the user enter a purchase or trial-extension key, or carry on with the
 * trial. ResolveTrial reads the product's trial and beta state, returns a reason code with an
 * optional message, and can send the user to TrialRegistration.aspx; both Page_Load and
 * btnActivateLater_Click call it. A key of exactly 20 characters goes to Activation.TrialExtend
 * and any other non-empty key to Activation.Activate, and success in either leads to Login.aspx.
 * Activating later is allowed only while the reason is neither of the two expired codes, and marks
 * the session with ActivateLater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using qm;
using dormetro.db;
using System.Data.SQLite;
using Licensing;
using dormetro.WebPages;

namespace qm.WebPages
{
    public class WebActivation : ClientPage
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button btnActivate;
        protected System.Web.UI.WebControls.Label lblEnterLicenseKey;
        protected System.Web.UI.WebControls.Label lblPurchaseKey;
        protected System.Web.UI.WebControls.TextBox txtPurchaseKey;
        protected System.Web.UI.WebControls.Button btnActivateNow;
        protected System.Web.UI.WebControls.Button btnActivateLater;

        public WebActivation()
        {
            m_bFullScreen = true;
            m_bCheckLogin = false;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    //Set the page title.
                    SetDialogCaption(VrPage.GetString("vManage_Activation"));

                    string message = string.Empty;
                    int reason = ResolveTrial(this, out message);
                    // Hides Activate Later once the trial or beta has expired, leaving key entry
                    // as the only way forward.
                    if ((reason == (int)Features.ReturnCodeEnum.TRIAL_EXPIRED) || (reason == (int)Features.ReturnCodeEnum.TRIAL_BETA_EXPIRED))
                    {
                        btnActivateLater.Visible = false;
                    }
                    if (!message.Equals(string.Empty))
                    {
                        MessageBox.Show(message);
                    }
                }
            }
            catch (Exception ex)
            {
                VrUtils.LogMessage(ex);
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
        /// Designer support function - do not change!
        /// </summary>
        private void InitializeComponent()
        {
        }


        /// <summary>
        /// Result 0 stores a success message in the session and returns true; 2 and 3 show specific
        /// messages, and any other code is shown as a connection failure.
        /// </summary>
        public bool Activate(string purchaseKey)
        {
            int prodId = 983040;
            Activation activation = new Activation();
            int result = activation.Activate(prodId, purchaseKey);
            if (result == 0)
            {
                Session["Message"] = VrPage.GetString("Activation_Successful");
                return true;
            }
            else if (result == 2)
            {
                MessageBox.Show(VrPage.GetString("Activation_Invalid_Purchase_Key"));
                return false;
            }
            else if (result == 3)
            {
                MessageBox.Show(VrPage.GetString("Activation_Already_Registered"));
                return false;
            }
            else
            {
                MessageBox.Show(VrPage.GetString("Activation_Cannot_Connect"));
                return false;
            }
        }

        /// <summary>
        /// Result 0 stores a success message in the session; 1 means no approval was found, and any
        /// other code gets a generic error message.
        /// </summary>
        public bool ExtendTrial(string extensionKey)
        {
            int prodId = 983040;
            Activation activation = new Activation();
            int result = activation.TrialExtend(prodId, extensionKey);
            if (result == 0)
            {
                Session["Message"] = VrPage.GetString("Trial_Extension_Successful");
                return true;
            }
            else if (result == 1)
            {
                MessageBox.Show(VrPage.GetString("Trial_Extension_Approval_Not_Found"));
                return false;
            }
            else
            {
                MessageBox.Show(VrPage.GetString("Trial_Extension_Error"));
                return false;
            }
        }

        /// <summary>
        /// Reason codes: beta builds return -8 when expired and -5 otherwise, before trial days are
        /// checked. Otherwise trialRemaining -2 gives -5, -1 gives -1 after redirecting, 0 gives -3
        /// with an expired message, and a positive count gives -4. E.g. 7 days left returns -4 with
        /// the pending message formatted with 7. Values below -2 return -1 with no message.
        /// </summary>
        public static int ResolveTrial(System.Web.UI.Page page, out string message)
        {
            message = string.Empty;

            int prodId = 983040;
            int reason = -1;

            Features newFeatures = new Features();
            newFeatures.SetProduct(prodId);
            newFeatures.Load();
            // Total trial length is used only to fill the expired message.
            int totalAvailable = newFeatures.GetExpirationDays();
            int trialRemaining = newFeatures.GetTrialDaysLeft((uint)prodId);
            if (newFeatures.IsBeta())
            {
                if (newFeatures.HasBetaExpired())
                {
                    message = VrPage.GetString("Beta_Expired");
                    reason = -8;
                }
                else
                {
                    reason = -5;
                }
                return reason;
            }
            if (trialRemaining == -2) { reason = -5; }
            else if (trialRemaining == -1)
            {
                reason = -1;
                // The current URL is saved in the session before the redirect to registration,
                // under NextUrl.
                page.Session["NextUrl"] = page.Request.Url.ToString();
                page.Response.Redirect("TrialRegistration.aspx");
            }
            else if (trialRemaining == 0)
            {
                message = string.Format(VrPage.GetString("Trial_Expired"), totalAvailable);
                reason = -3;
            }
            else if (trialRemaining > 0)
            {
                message = string.Format(VrPage.GetString("Trial_Pending"), trialRemaining);
                reason = -4;
            }
            
            return reason;
        }

        protected void btnActivateNow_Click(object sender, EventArgs e)
        {
            try
            {
                bool bOk = false;
                NonZeroLengthValidate(txtPurchaseKey, VrPage.GetString("License_Key"));
                // Key length chooses the path: exactly 20 characters means a trial extension, any
                // other length a full activation.
                if (txtPurchaseKey.Text.Length == 20)
                {
                    bOk = ExtendTrial(txtPurchaseKey.Text);
                }
                else
                {
                    bOk = Activate(txtPurchaseKey.Text);
                }

                if (bOk)
                {
                    Response.Redirect("Login.aspx");
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // VrException supplies its own message text through GetMessage rather than
                // Message.
                if (ex is VrException) message = ((VrException)ex).GetMessage();
                MessageBox.Show(message);
                VrUtils.LogMessage(ex);
            }
        }

        protected void btnActivateLater_Click(object sender, EventArgs e)
        {

            string message = string.Empty;
            int reason = ResolveTrial(this, out message);
            // When the trial has expired nothing happens, so the user stays on this page.
            if ((reason != (int)Features.ReturnCodeEnum.TRIAL_EXPIRED) && (reason != (int)Features.ReturnCodeEnum.TRIAL_BETA_EXPIRED))
            {
                if (message.Length > 0) MessageBox.Show(message);
                // Server.Transfer keeps the same request, so the session flag and any message are
                // set before it.
                Session["ActivateLater"] = true;
                Server.Transfer("Login.aspx");
            }
        }
    }
}
