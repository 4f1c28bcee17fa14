using System;
using System.Web.UI.WebControls;
using SecondOpinion;

namespace StrokeProtocolV2
{
    /// <summary>
    /// The plug-in's form page (its FormClass): the three sections of one document, read-only
    /// until Edit.
    /// </summary>
    public partial class _default : FormBasePage
    {
        protected Contraindications1 Contraindications1;
        protected Examination1 Examination1;
        protected Thrombolysis1 Thrombolysis1;
        protected Button btnEdit;
        protected Button btnSave;

        /// <summary>
        /// Raised when InEditMode changes; each section switches its panels.
        /// </summary>
        public event EventHandler EditModeChanged;

        /// <summary>
        /// The site of the document's patient, or -1 when there is none.
        /// </summary>
        public int selectedSiteId
        {
            get { return Patient == null ? -1 : Patient.SiteID; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                loadSections();
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            InEditMode = true;
            EditModeChanged(this, EventArgs.Empty);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            Contraindications1.submit();
            Examination1.submit();
            Thrombolysis1.submit();
            InEditMode = false;
            loadSections();
            EditModeChanged(this, EventArgs.Empty);
        }

        protected override void OnPreRender(EventArgs e)
        {
            btnEdit.Visible = !InEditMode;
            btnSave.Visible = InEditMode;
            base.OnPreRender(e);
        }

        private void loadSections()
        {
            Contraindications1.load();
            Examination1.load();
            Thrombolysis1.load();
        }
    }
}
