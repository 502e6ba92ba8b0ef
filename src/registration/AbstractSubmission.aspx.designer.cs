namespace AireQualityScience.registration
{
    public partial class AbstractSubmission
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;

        protected global::System.Web.UI.WebControls.TextBox tbFirst_name;

        protected global::System.Web.UI.WebControls.TextBox tbMiddle_name;

        protected global::System.Web.UI.WebControls.TextBox tbLast_name;

        protected global::System.Web.UI.WebControls.TextBox tbAffiliation;

        protected global::System.Web.UI.WebControls.TextBox tbEmail;

        protected global::System.Web.UI.WebControls.TextBox tbTitle;

        protected global::System.Web.UI.WebControls.TextBox tbCoauthors;

        protected global::System.Web.UI.WebControls.DropDownList ddlPresent;

        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;

        protected global::System.Web.UI.WebControls.TextBox TextArea;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.Label DisplayMessage;

        protected global::System.Web.UI.WebControls.Button bSubmit;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
