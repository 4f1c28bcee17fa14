/*
 * Records a thrombolysis decision (Treat, Do Not Treat or none) together with a rich-text
 * consultation body for the current document. load reads the Thrombolysis row, checks the matching
 * radio button, registers a script that colours a status cell, and keeps the linked ConsultationID
 * in ViewState. It then loads that consultation's body with its treatment heading removed. submit
 * reverses this: it creates or updates the consultation with a heading for the chosen treatment
 * prepended, then creates or updates the Thrombolysis row that points at it. doSetRestrictions and
 * setRestrictions build the template select and save links for the site chosen on the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data.Entity;

using SecondOpinion;

namespace StrokeProtocolV2
{
    public partial class Thrombolysis1 : SOBaseUserControl
    {
        /// <summary>
        /// Carries the chosen Template to TemplateSelected handlers.
        /// </summary>
        public delegate void TemplateSelectedEventHandler(object sender, TemplateSelectedEventArgs e);
        public class TemplateSelectedEventArgs
        {
            public Template Template;
        }

        /// <summary>
        /// Computed on first read and cached; it is the version of the assembly that contains this
        /// control.
        /// </summary>
        public string Version
        {
            get
            {
                if (_Version == null)
                {
                    _Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                return _Version;
            }
        }

        private string _Version;

        #region Private Properties

        private bool InEditMode { get { return FormBasePage.InEditMode; } }

        /// <summary>
        /// load queries by this value, while submit uses Document.DocumentID.
        /// </summary>
        private int DocumentID { get { return FormBasePage.DocumentID; } }

        private Document Document
        {
            get { return FormBasePage.Document; }
            set { FormBasePage.Document = value; }
        }

        private Patient Patient
        {
            get { return FormBasePage.Patient; }
            set { FormBasePage.Patient = value; }
        }

        private Referral Referral
        {
            get { return FormBasePage.Referral; }
            set { FormBasePage.Referral = value; }
        }

        /// <summary>
        /// Kept in ViewState so it survives postbacks between load and submit. Zero means no
        /// consultation is linked yet, and submit then creates one.
        /// </summary>
        private int ConsultationID
        {
            get { return ViewState["ConsultationID"] == null ? 0 : (int)ViewState["ConsultationID"]; }
            set { ViewState["ConsultationID"] = value; }
        }

        #endregion

        #region Public Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            ((_default)Page).EditModeChanged += EditModeChanged;
            // When a template is selected, its body replaces the editor text.
            this.TemplateSelected += new TemplateSelectedEventHandler(Thrombolysis1_TemplateSelected);
        }

        void Thrombolysis1_TemplateSelected(object sender, TemplateSelectedEventArgs e)
        {
            this.txtBody.Text = e.Template.Body;
        }

        protected void EditModeChanged(object sender, EventArgs e)
        {
            changeViewPanels();
        }

        private void changeViewPanels()
        {
            pnlEdit.Visible = InEditMode;
            pnlRead.Visible = !InEditMode;
        }

        public void load()
        {
            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                if (Document != null)
                {
                    Thrombolysis thrombolysis = uow.DbContext.Thrombolyses.Where(e => e.DocumentID == DocumentID).FirstOrDefault();
                    if (thrombolysis != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        // The statements are wrapped in a jQuery ready handler so they run after
                        // the page's elements exist.
                        sb.Append("$(function(){");

                        // Only Treat and DoNotTreat add statements. Any other stored value leaves
                        // both radios unchecked and registers an empty ready function.
                        switch (thrombolysis.Treatment)
                        {
                            case (int)Treatment.Treat:
                                rbTreat.Checked = true;
                                sb.Append("$('.lblThrombolysisStatus').text('Treat');");
                                sb.Append("$('.tdThrombolysisStatus').css('background-color', 'green');");
                                sb.Append("$('.lblSinceSeenWell').css('display', 'none');");
                                sb.Append("$('.lblSinceEDArrival').css('display', 'none');");
                                break;
                            case (int)Treatment.DoNotTreat:
                                rbDontTreat.Checked = true;
                                sb.Append("$('.lblThrombolysisStatus').text('Do Not Treat');");
                                sb.Append("$('.tdThrombolysisStatus').css('background-color', 'red');");
                                sb.Append("$('.lblSinceSeenWell').css('display', 'none');");
                                sb.Append("$('.lblSinceEDArrival').css('display', 'none');");
                                break;
                        }

                        sb.Append("});");
                        // The final true makes ASP.NET add the script tags; a block with the same
                        // type and key is emitted only once per page.
                        Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "ThrombolysisStatus", sb.ToString(), true);

                        // Saved so the next scope and a later submit use the same consultation.
                        this.ConsultationID = thrombolysis.ConsultationID;
                    }
                }
            }

            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                // Also runs when ConsultationID was set on an earlier postback and this load found
                // no Thrombolysis row.
                if (this.ConsultationID > 0)
                {
                    Consultation consultation = uow.DbContext.Consultations.Where(c => c.ConsultationID == ConsultationID).FirstOrDefault();
                    if (consultation != null)
                    {
                        // Removes the heading that submit prepends, so the editor holds only the
                        // user's text and resubmitting does not stack headings. For example, "<p
                        // id='Treatment'>Treat:</p>Notes" becomes "Notes".
                        string body = consultation.Body.Replace("<p id='Treatment'>Treat:</p>", "");
                        body = body.Replace("<p id='Treatment'>Do Not Treat:</p>", "");
                        txtBody.Text = body;
                    }
                }
            }
            if (string.IsNullOrEmpty(txtBody.Text))
            {
                // An empty body is given an opening font tag as starting markup for the HTML
                // editor.
                txtBody.Text = @"<font face=""times new roman,times,serif"" size=""4"">";
            }

            // Yes for Treat, No for Do Not Treat, and blank when neither is checked.
            lblTreat.Text = rbTreat.Checked ? "Yes" : (rbDontTreat.Checked ? "No" : "");
            lblConsultation.Text = txtBody.Text;

            // Panels are set before the template links are built.
            EditModeChanged(new { }, new EventArgs());

            doSetRestrictions();
        }

        public bool submit()
        {
            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                Consultation consultation = null;
                // With no linked consultation, a new document of a fixed type is saved first, then
                // a consultation referencing it and the same referral is added.
                if (ConsultationID == 0)
                {
                    Document document = new Document
                    {
                        CreatedDt = DateTime.UtcNow,
                        UpdatedDt = DateTime.UtcNow,
                        Patient = Bus.Dal.GetPatientByPatientID(Patient.PatientID),
                        Referral = Bus.Dal.GetReferralByReferralID(Referral.ReferralID),
                        Author = Bus.Dal.GetUserByUserID(CurrentUserID),
                        DocumentType = Bus.Dal.GetDocumentTypeByDocumentTypeGUID("9fd8fd0c-44f8-4788-ac35-0d4eb673780c", null),
                    };
                    // Both description and file name take the document type's name.
                    document.Description = document.DocumentType.Name;
                    document.FileName = document.DocumentType.Name;
                    uow.DbContext.Add(document);
                    uow.SaveChanges();

                    consultation = uow.DbContext.Create<Consultation>();
                    consultation.CreatedDt = DateTime.UtcNow;
                    consultation.UpdatedDt = DateTime.UtcNow;
                    consultation.Document = document;
                    consultation.Referral = document.Referral;
                    uow.DbContext.Add(consultation);
                }
                else
                {
                    consultation = uow.DbContext.Consultations.Where(c => c.ConsultationID == ConsultationID).FirstOrDefault();
                }

                consultation.Complete = true;
                // For example, Treat with body "Notes" is stored as "<p
                // id='Treatment'>Treat:</p>Notes"; when neither radio is checked, the body is
                // stored unchanged. load strips these exact headings.
                consultation.Body = rbTreat.Checked ? "<p id='Treatment'>Treat:</p>" + txtBody.Text : (rbDontTreat.Checked ? "<p id='Treatment'>Do Not Treat:</p>" + txtBody.Text : txtBody.Text);
                consultation.UpdatedDt = DateTime.UtcNow;
                uow.SaveChanges();
                // Read after SaveChanges so that a newly inserted consultation contributes its
                // saved key. This key is linked below and reused by later submits.
                this.ConsultationID = consultation.ConsultationID;
            }

            using (UnitOfWorkScope uow = new UnitOfWorkScope())
            {
                // This is keyed by the page's Document, not by the document just created for a new
                // consultation.
                if (Document != null)
                {
                    Thrombolysis thrombolysis = uow.DbContext.Thrombolyses.Where(e => e.DocumentID == Document.DocumentID).FirstOrDefault();

                    if (thrombolysis == null)
                    {
                        thrombolysis = uow.DbContext.Create<Thrombolysis>();
                        thrombolysis.DocumentID = Document.DocumentID;
                        uow.DbContext.Add(thrombolysis);
                    }


                    // When neither radio is checked, None is stored; on the next load this
                    // produces no status script and no checked radio.
                    thrombolysis.Treatment = rbTreat.Checked ? (int)Treatment.Treat : (rbDontTreat.Checked ? (int)Treatment.DoNotTreat : (int)Treatment.None);

                    thrombolysis.ConsultationID = ConsultationID;

                    uow.SaveChanges();

                }
            }

            // Returns true on every path, including when Document is null and no Thrombolysis row
            // is written.
            return true;
        }

        private void doSetRestrictions()
        {
            string specialtyID = "";
            int siteId = ((_default)Page).selectedSiteId;
            // A site id below zero leaves the links untouched.
            if (siteId > -1)
            {
                Site site = Bus.Dal.GetSiteBySiteID(siteId);

                using (UnitOfWorkScope uow = new UnitOfWorkScope())
                {
                    // The specialty is found by name; if it is missing, specialtyID stays empty
                    // and the link carries an empty specialtyID.
                    Specialty s = uow.DbContext.Specialties.Where(a => a.Name == "Neurology").FirstOrDefault();
                    if (s != null)
                    {
                        specialtyID = s.SpecialtyID.ToString();
                    }
                }

                setRestrictions(site, "Consultation", specialtyID, true);
            }
        }

        private string templateType
        {
            // The getter stores and returns an empty string on first read.
            get { if (ViewState["templateType"]==null) { ViewState["templateType"] = "";} return (string)ViewState["templateType"]; }
            set { ViewState["templateType"] = value; }
        }
        private Site site
        {
            // The getter stores and returns a new Site on first read.
            get { if (ViewState["site"] == null) { ViewState["site"] = new Site(); } return (Site)ViewState["site"]; }
            set { ViewState["site"] = value; }
        }

        /// <summary>
        /// Handled by Thrombolysis1_TemplateSelected, which Page_Load subscribes.
        /// </summary>
        public event TemplateSelectedEventHandler TemplateSelected;

        /// <summary>
        /// Saves site and template type in ViewState and builds both links. For example, site 5,
        /// "Consultation", specialty "12" and the default flag give
        /// ~/selectFromTemplates.aspx?siteID=5&amp;templateType=Consultation&amp;specialtyID=12&amp;showMyTemplates=1.
        /// </summary>
        public void setRestrictions(Site site, string templateType, string specialtyID, bool showMyTemplates = true)
        {
            string showUserTemplates = "1";
            if (!showMyTemplates)
            {
                // Hiding "my templates" also hides the save link.
                showUserTemplates = "0";
                hrefSaveTemplate2.Style.Add("display", "none");
            }
            this.site = site;
            this.templateType = templateType;
            // The save link always targets template.aspx for the site, whatever the template type.
            hrefSaveTemplate2.Attributes.Add("href", ResolveUrl("~/template.aspx?parentId=" + site.SiteID.ToString() + "&data=1"));

            if (templateType == "Referral")
            {
                // Referral links carry no specialtyID parameter.
                hrefSelectFromTemplates2.Attributes.Add("href", ResolveUrl("~/selectFromTemplates.aspx?siteID=" + site.SiteID.ToString() + "&templateType=" + templateType + "&showMyTemplates=" + showUserTemplates));
            }
            else
            {

                hrefSelectFromTemplates2.Attributes.Add("href", ResolveUrl("~/selectFromTemplates.aspx?siteID=" + site.SiteID.ToString() + "&templateType=" + templateType + "&specialtyID=" + specialtyID + "&showMyTemplates=" + showUserTemplates));
            }
        }
        #endregion
    }
}
