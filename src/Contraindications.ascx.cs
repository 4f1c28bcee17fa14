/*
 * Binds one stroke-protocol contraindication record to a user control that shows either an edit
 * panel of checkboxes or a read panel of summary labels. Page_Load subscribes to the host page's
 * EditModeChanged event, and the handler switches between the two panels using
 * FormBasePage.InEditMode. load looks up the record for the current document and copies each
 * stored flag into its checkbox. It then builds each group's read label from those checkboxes, so
 * the checkboxes must be set first. submit copies the controls back, creating the record on the
 * first save; both methods open their own UnitOfWorkScope and touch no data when there is no
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SecondOpinion;
using LanraZo.Web.FormInput;

namespace StrokeProtocolV2
{
    /// <summary>
    /// ASP.NET fills the protected control fields by matching their names to control IDs in the
    /// markup.
    /// </summary>
    public class Contraindications1 : SOBaseUserControl
    {
        protected HiddenField hfDateFormat;
        protected HiddenField hfToLocalTime;
        /// <summary>
        /// Read view, visible only when the form is not in edit mode; it holds the labels that load
        /// fills.
        /// </summary>
        protected Panel pnlRead;
        protected Label lblThrombInclusion;
        protected Label lblThromAbsExclusion;
        protected Label lblThrombRelExlusion;
        protected Label lblThromEndoInclusion;
        protected Label lblOtherContra;
        /// <summary>
        /// Edit view with the checkboxes and the free-text box, shown only in edit mode, the
        /// reverse of pnlRead.
        /// </summary>
        protected Panel pnlEdit;
        protected CheckBox chkAISC;
        protected CheckBox chk18YearsOrOlder;
        protected CheckBox chkLastKnownWell;
        protected CheckBox chkIncreasedRisk;
        protected CheckBox chkBrainHemorrhage;
        protected CheckBox chkIntracranHemHist;
        protected CheckBox chkSeriousTrauma;
        protected CheckBox chkMajorSurgery;
        protected CheckBox chkArterPunctLastSevenDays;
        protected CheckBox chkSubArchnoidHem;
        protected CheckBox chkEntirelyNonIschemic;
        protected CheckBox chkHypertenToAggressHyperacute;
        protected CheckBox chkGL;
        protected CheckBox chkElevatedActivatedPTT;
        protected CheckBox chkINR;
        protected CheckBox chkPlateletesBelowHundThou;
        protected CheckBox chkCTExtensiveEarlyInfract;
        protected CheckBox chkEndoAISC;
        protected CheckBox chkEndo18YearsOrOlder;
        protected CheckBox chkEndoCTALarge;
        protected CheckBox chkEndoLastKnownWell;
        protected FormInputField fldCTTOther;
        protected TextBox txtCTTOther;

        /// <summary>
        /// Read through FormBasePage on every access, so panel visibility follows the page's
        /// current state rather than a cached value.
        /// </summary>
        private bool InEditMode
        {
            get { return FormBasePage.InEditMode; }
        }
        /// <summary>
        /// Gets and sets FormBasePage.Document directly; load and submit both find the record by
        /// its DocumentID.
        /// </summary>
        private Document Document
        {
            get { return FormBasePage.Document; }
            set { FormBasePage.Document = value; }
        }
        
        /// <summary>
        /// Controls are rebuilt on every request, so the subscription is made on every load. The
        /// cast requires the host page to be _default and throws InvalidCastException otherwise.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Expose EditMode to import page
            ((_default)this.Page).EditModeChanged += new EventHandler(EditModeChanged);
        }
       
        /// <summary>
        /// Handles the page's edit-mode event; the sender and arguments are not used.
        /// </summary>
        protected void EditModeChanged(object sender, EventArgs e)
        {
            changeViewPanels();
        }
       
        /// <summary>
        /// Exactly one of the two panels is visible: edit when InEditMode is true, read otherwise.
        /// </summary>
        private void changeViewPanels()
        {
            //Control what's visible in edit view
            pnlEdit.Visible = InEditMode;
            ////Control what's visible in read view
            pnlRead.Visible = !InEditMode;
          
        }

        /// <summary>
        /// Joins the Text of the checked boxes in list order, with a comma and a space after each,
        /// then strips the trailing separator. Example: checked texts "A" and "B" give "A, B, ";
        /// TrimEnd(' ') leaves "A, B," and TrimEnd(',') leaves "A, B". With nothing checked, the
        /// result is an empty string.
        /// </summary>
        private String buildLabelForCheckBoxes(List<CheckBox> checkBoxes)
        {
            StringBuilder sb = new StringBuilder();

            foreach (CheckBox chk in checkBoxes)
            {
                if (chk.Checked)
                {
                    sb.Append(chk.Text + ", ");
                }
            }
            return sb.ToString().TrimEnd(' ').TrimEnd(',');
        }
       
        /// <summary>
        /// Load and populate form from PatientFile
        /// </summary>
        public void load()
        {
           
            // The scope is disposed when this block ends, before EditModeChanged runs below.
            using (var scope = new UnitOfWorkScope())
            {
                if (Document != null)
                {
                    // FirstOrDefault means only one record per document is used. When none is
                    // found, the controls keep whatever state they already had.
                    var chkForm = scope.DbContext.Contraindications.Where(e => e.DocumentID == Document.DocumentID).FirstOrDefault();
                    
                    if (chkForm != null)
                    {
                        //Inclusion Criteria
                      
                        chkAISC.Checked = chkForm.AISC;
                        
                        chk18YearsOrOlder.Checked = chkForm.Years18OrOlder;
                        
                        chkLastKnownWell.Checked = chkForm.LastKnownWell;
                        
                        // Built after the three checkboxes above are assigned, so the label shows
                        // the stored values rather than the controls' previous state.
                        lblThrombInclusion.Text = buildLabelForCheckBoxes(new List<CheckBox> { chkAISC, 
                                                                                               chk18YearsOrOlder,
                                                                                               chkLastKnownWell});
                        
                        //Absolute Exclusion Criteria
                       
                        chkIncreasedRisk.Checked = chkForm.IncreasedRisk;
                       
                        chkBrainHemorrhage.Checked = chkForm.BrainHemorrhage;
                       
                        lblThromAbsExclusion.Text = buildLabelForCheckBoxes(new List<CheckBox> { chkIncreasedRisk,
                                                                                                 chkBrainHemorrhage
                                                                                               });
                       
                        //Relative Exclusion Criteria
                       
                        chkIntracranHemHist.Checked = chkForm.IntracranHemHist;
                       
                        chkSeriousTrauma.Checked = chkForm.SeriousTrauma;
                       
                        chkMajorSurgery.Checked = chkForm.MajorSurgery;
                       
                        chkArterPunctLastSevenDays.Checked = chkForm.ArterPunctLastSevenDays;
                       
                        chkSubArchnoidHem.Checked = chkForm.SubArchnoidHem;
                       
                        chkEntirelyNonIschemic.Checked = chkForm.EntirelyNonIschemic;
                       
                        chkHypertenToAggressHyperacute.Checked = chkForm.HypertenToAggressHyperacute;
                       
                        chkGL.Checked = chkForm.GL;
                       
                        chkElevatedActivatedPTT.Checked = chkForm.ElevatedActivatedPTT;
                       
                        chkINR.Checked = chkForm.INR;
                       
                        chkPlateletesBelowHundThou.Checked = chkForm.PlateletesBelowHundThou;
                       
                        chkCTExtensiveEarlyInfract.Checked = chkForm.CTExtensiveEarlyInfract;
                       
                        // The twelve relative exclusion boxes, in the order their texts appear in
                        // the read label.
                        lblThrombRelExlusion.Text = buildLabelForCheckBoxes(new List<CheckBox> {  chkIntracranHemHist,
                                                                                                  chkSeriousTrauma,
                                                                                                  chkMajorSurgery,
                                                                                                  chkArterPunctLastSevenDays,
                                                                                                  chkSubArchnoidHem,
                                                                                                  chkEntirelyNonIschemic,
                                                                                                  chkHypertenToAggressHyperacute,
                                                                                                  chkGL,
                                                                                                  chkElevatedActivatedPTT,
                                                                                                  chkINR,
                                                                                                  chkPlateletesBelowHundThou,
                                                                                                  chkCTExtensiveEarlyInfract
                                                                                               });
                     
                        //Endovascular Therapy Inclusions 
                        
                        chkEndoAISC.Checked = chkForm.EndoAISC;
                        
                        chkEndo18YearsOrOlder.Checked = chkForm.Endo18YearsOrOlder;
                       
                        chkEndoCTALarge.Checked = chkForm.EndoCTALarge;
                       
                        chkEndoLastKnownWell.Checked = chkForm.EndoLastKnownWell;
                       
                        lblThromEndoInclusion.Text = buildLabelForCheckBoxes(new List<CheckBox> { chkEndoAISC, 
                                                                                                   chkEndo18YearsOrOlder,
                                                                                                   chkEndoCTALarge,
                                                                                                   chkEndoLastKnownWell
                                                                                               });
                        
                        //Other Contraindications
                        txtCTTOther.Text = chkForm.Other;
                        // The textbox gets the raw text, while the label gets it HTML-encoded,
                        // because a Label writes its Text into the page without encoding it.
                        lblOtherContra.Text = HttpUtility.HtmlEncode(chkForm.Other);  
                    }
                }
            }

            // Runs even when no document or record was found, so the right panel is shown after
            // every load. Placeholder arguments are enough because the handler does not use them.
            EditModeChanged(new object(), new EventArgs());
        }
        
        /// <summary>
        /// Saves the control state into the document's record and returns true once finished. When
        /// Document is null, nothing is written and it still returns true.
        /// </summary>
        public bool submit()
        {
            using (var scope = new UnitOfWorkScope())
            {
                Contraindication contra = null;

                if (Document != null)
                {
                    // Same lookup as load, so submit updates the record that load displayed.
                    contra = scope.DbContext.Contraindications.Where(e => e.DocumentID == Document.DocumentID).FirstOrDefault();
                    // First save for this document: a new record is created, linked by DocumentID
                    // and added to the context, so SaveChanges inserts it rather than updating.
                    if (contra == null)
                    {
                        contra = scope.DbContext.Create<Contraindication>();
                        contra.DocumentID = Document.DocumentID;
                        scope.DbContext.Add(contra);
                    }

                        //write Inclusion Criteria
                        contra.AISC = chkAISC.Checked;
                        contra.Years18OrOlder = chk18YearsOrOlder.Checked;
                        contra.LastKnownWell = chkLastKnownWell.Checked;

                        //Absolute Exclusion Criteria
                        contra.IncreasedRisk = chkIncreasedRisk.Checked;
                        contra.BrainHemorrhage = chkBrainHemorrhage.Checked;

                        //Relative Exclusion Criteria
                        contra.IntracranHemHist = chkIntracranHemHist.Checked;
                        contra.SeriousTrauma = chkSeriousTrauma.Checked;
                        contra.MajorSurgery = chkMajorSurgery.Checked;
                        contra.ArterPunctLastSevenDays = chkArterPunctLastSevenDays.Checked;
                        contra.SubArchnoidHem = chkSubArchnoidHem.Checked;
                        contra.EntirelyNonIschemic = chkEntirelyNonIschemic.Checked;
                        contra.HypertenToAggressHyperacute = chkHypertenToAggressHyperacute.Checked;
                        contra.GL = chkGL.Checked;
                        contra.ElevatedActivatedPTT = chkElevatedActivatedPTT.Checked;
                        contra.INR = chkINR.Checked;
                        contra.PlateletesBelowHundThou = chkPlateletesBelowHundThou.Checked;
                        contra.CTExtensiveEarlyInfract = chkCTExtensiveEarlyInfract.Checked;
                        //Endovascular Therapy Inclusions 
                        contra.EndoAISC = chkEndoAISC.Checked;
                        contra.Endo18YearsOrOlder = chkEndo18YearsOrOlder.Checked;
                        contra.EndoCTALarge = chkEndoCTALarge.Checked;
                        contra.EndoLastKnownWell = chkEndoLastKnownWell.Checked;
                        // Other is stored exactly as typed; encoding happens only when load puts
                        // it into the read label.
                        contra.Other = txtCTTOther.Text;
                       
                        // A single SaveChanges writes every field together, and only when a
                        // document is present.
                        scope.SaveChanges();
                }
            }

            return true;
        }
    }
}
