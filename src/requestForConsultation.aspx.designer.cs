namespace StrokeProtocolV2
{
    public partial class RequestForConsultation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.HiddenField hCompUTClblNotificationAt;

        protected global::System.Web.UI.WebControls.HiddenField hCompUTClblDate;

        protected global::System.Web.UI.WebControls.HiddenField hfToLocalTime;

        protected global::System.Web.UI.WebControls.HiddenField hfDateFormat;

        protected global::System.Web.UI.WebControls.Label lblConsultTo;

        protected global::System.Web.UI.WebControls.Label lblReferral;

        protected global::System.Web.UI.WebControls.Label lblNotificationAt;

        protected global::System.Web.UI.WebControls.Label lblNotifiedBy;

        protected global::System.Web.UI.WebControls.Label lblConsultation;

        protected global::System.Web.UI.WebControls.Label lblDate;

        protected global::System.Web.UI.WebControls.Label lblAuthor;
    }
}
