namespace StrokeProtocolV2 {
    
    
    public partial class Examination1 {
        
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
        /// lblVSBP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblVSBP;

        /// <summary>
        /// lblVSPulse control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblVSPulse;

        /// <summary>
        /// lblVSTemp control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblVSTemp;

        /// <summary>
        /// lblONF control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblONF;

        /// <summary>
        /// lblCardiacExam control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCardiacExam;

        /// <summary>
        /// lblCardiacExamInfo control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCardiacExamInfo;

        /// <summary>
        /// lblRBT control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRBT;

        /// <summary>
        /// lblORF control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblORF;

        /// <summary>
        /// pnlEdit control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlEdit;

        /// <summary>
        /// fldVS control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldVS;

        /// <summary>
        /// txtVSBP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtVSBP;

        /// <summary>
        /// fldVSPulse control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldVSPulse;

        /// <summary>
        /// txtVSPulse control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtVSPulse;

        /// <summary>
        /// fldVSTemp control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldVSTemp;

        /// <summary>
        /// txtVSTemp control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtVSTemp;

        /// <summary>
        /// fldONF control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldONF;

        /// <summary>
        /// txtONF control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtONF;

        /// <summary>
        /// fldCE control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldCE;

        /// <summary>
        /// rbCENormal control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbCENormal;

        /// <summary>
        /// rbCEAbnormal control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbCEAbnormal;

        /// <summary>
        /// txtCEExplain control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtCEExplain;

        /// <summary>
        /// fldRBT control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldRBT;

        /// <summary>
        /// rbRBTPresent control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbRBTPresent;

        /// <summary>
        /// rbRBTAbsent control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButton rbRBTAbsent;

        /// <summary>
        /// fldORF control.
        /// </summary>
        protected global::LanraZo.Web.FormInput.FormInputField fldORF;

        /// <summary>
        /// txtORF control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtORF;
    }
}
