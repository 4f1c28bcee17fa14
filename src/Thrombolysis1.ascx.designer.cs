namespace StrokeProtocolV2 {
    
    
    public partial class Thrombolysis1 {
        
        /// <summary>
        /// hfDateFormat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hfDateFormat;

        /// <summary>
        /// hfToLocalTime control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hfToLocalTime;

        /// <summary>
        /// pnlRead control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlRead;

        /// <summary>
        /// lblTreat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTreat;

        /// <summary>
        /// lblConsultation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblConsultation;

        /// <summary>
        /// pnlEdit control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlEdit;

        /// <summary>
        /// fldTreatments control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldTreatments;

        /// <summary>
        /// rbTreat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbTreat;

        /// <summary>
        /// rbDontTreat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbDontTreat;

        /// <summary>
        /// lblScale control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblScale;

        /// <summary>
        /// fldConsultationBody control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldConsultationBody;

        /// <summary>
        /// txtBody control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtBody;

        /// <summary>
        /// heeBody2 control.
        /// </summary>
        protected global::AjaxControlToolkit.HtmlEditorExtender heeBody2;

        /// <summary>
        /// hrefSelectFromTemplates2 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlAnchor hrefSelectFromTemplates2;

        /// <summary>
        /// hrefSaveTemplate2 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlAnchor hrefSaveTemplate2;
    }
}
