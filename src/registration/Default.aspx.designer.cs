namespace AireQualityScience.registration
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbFirst_name;

        protected global::System.Web.UI.WebControls.TextBox tbMiddle_name;

        protected global::System.Web.UI.WebControls.TextBox tbLast_name;

        protected global::System.Web.UI.WebControls.TextBox tbTitle;

        protected global::System.Web.UI.WebControls.TextBox tbAffiliation;

        protected global::System.Web.UI.WebControls.TextBox tbWorkAddress1;

        protected global::System.Web.UI.WebControls.TextBox tbWorkAddress2;

        protected global::System.Web.UI.WebControls.TextBox tbCity;

        protected global::System.Web.UI.WebControls.TextBox tbState;

        protected global::System.Web.UI.WebControls.TextBox tbZip;

        protected global::System.Web.UI.WebControls.TextBox tbEmail;

        protected global::System.Web.UI.WebControls.Button bSubmit;

        protected global::System.Web.UI.WebControls.Label DisplayMessage;
    }
}
