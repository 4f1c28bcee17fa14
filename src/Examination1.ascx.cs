/*
 * Shows and edits one examination record for the current document: vital signs, neuro findings,
 * cardiac exam, recent bruising or trauma, and other findings. load reads the Examination row
 * whose DocumentID matches the shared Document and copies each value into both an edit control and
 * a read-only label. submit finds the same row, creates it when missing, copies the edit controls
 * back and saves. Which panel shows follows the page's edit mode, reapplied each time the page
 * raises EditModeChanged.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SecondOpinion;

namespace StrokeProtocolV2
{
    public partial class Examination1 : SOBaseUserControl
    {
        #region Private Properties

        /// <summary>
        /// Read from the form page on every access, so panel visibility always matches the page's
        /// current mode.
        /// </summary>
        private bool InEditMode { get { return FormBasePage.InEditMode; } }

        /// <summary>
        /// The document is held by FormBasePage and shared with other controls; load and submit
        /// both key the Examination row by its DocumentID.
        /// </summary>
        private Document Document
        {
            get { return FormBasePage.Document; }
            set { FormBasePage.Document = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The cast throws unless the hosting page is a _default.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ((_default)Page).EditModeChanged += EditModeChanged;
        }

        protected void EditModeChanged(object sender, EventArgs e)
        {
            changeViewPanels();
        }

        private void changeViewPanels()
        {
            // Exactly one panel is visible: edit in edit mode, read otherwise.
            pnlEdit.Visible = InEditMode;
            pnlRead.Visible = !InEditMode;
        }

        public void load()
        {
            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                if (Document != null)
                {
                    // Only the first matching row is used; if none exists, every control keeps its
                    // current value.
                    Examination examination = uow.DbContext.Examinations.Where(e => e.DocumentID == Document.DocumentID).FirstOrDefault();
                    if (examination != null)
                    {
                        txtVSBP.Text = lblVSBP.Text = examination.BP;
                        txtVSPulse.Text = lblVSPulse.Text = examination.Pulse;
                        txtVSTemp.Text = lblVSTemp.Text = examination.Temperature;
                        txtONF.Text = lblONF.Text = examination.OtherNeuroFindings;
                        // A single boolean drives both radio buttons, so exactly one is checked
                        // and the label on the next lines always gets one of the two button texts.
                        rbCENormal.Checked = examination.CardiacExamNormal;
                        rbCEAbnormal.Checked = !examination.CardiacExamNormal;
                        lblCardiacExam.Text = rbCENormal.Checked ? rbCENormal.Text : (rbCEAbnormal.Checked ? rbCEAbnormal.Text : "");
                        txtCEExplain.Text = lblCardiacExamInfo.Text = examination.CardiacExam;
                        rbRBTPresent.Checked = examination.RecentBruisTraumaPresent;
                        rbRBTAbsent.Checked = !examination.RecentBruisTraumaPresent;
                        lblRBT.Text = rbRBTPresent.Checked ? rbRBTPresent.Text : (rbRBTAbsent.Checked ? rbRBTAbsent.Text : "");
                        txtORF.Text = lblORF.Text = examination.OtherRelFindings;
                    }
                }
            }

            // Runs outside the null checks, so the panels are set even when there is no document
            // or record.
            EditModeChanged(new { }, new EventArgs());
        }

        public bool submit()
        {
            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                Examination examination = null;

                if (Document != null)
                {
                    examination = uow.DbContext.Examinations.Where(e => e.DocumentID == Document.DocumentID).FirstOrDefault();

                    if (examination == null)
                    {
                        // The first submit for a document inserts a row, and later submits update
                        // that row.
                        examination = uow.DbContext.Create<Examination>();
                        examination.DocumentID = Document.DocumentID;
                        uow.DbContext.Add(examination);
                    }

                    examination.BP = txtVSBP.Text;
                    examination.Pulse = txtVSPulse.Text;
                    examination.Temperature = txtVSTemp.Text;
                    examination.OtherNeuroFindings = txtONF.Text;
                    // Only the Normal button is stored, so submitting with neither button checked
                    // saves false, which load shows as Abnormal.
                    examination.CardiacExamNormal = rbCENormal.Checked;
                    examination.CardiacExam = txtCEExplain.Text;
                    examination.RecentBruisTraumaPresent = rbRBTPresent.Checked;
                    examination.OtherRelFindings = txtORF.Text;


                    uow.SaveChanges();

                }
            }

            // Returns true on every path, including when Document is null and nothing is written.
            return true;
        }


        #endregion
    }
}
