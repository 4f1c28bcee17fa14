/*
 * Drives default.aspx for document 1 the way a browser would: a GET, then postbacks that name a
 * button and pairs of field names and values. Each test then checks both the rows written to
 * SQLite and the rendered labels. Every test except the panel test starts in edit mode through
 * Edit.
 */
using Xunit;

namespace StrokeProtocolV2.Tests
{
    public class FormTests : PageTest
    {
        public FormTests(Server server) : base(server) {}

        /// <summary>
        /// Loads document 1 read-only, then posts Edit so that InEditMode is true in view state for
        /// the next post.
        /// </summary>
        private void Edit()
        {
            Get("default.aspx?DocumentID=1");
            Post("btnEdit");
        }

        [Fact]
        public void ContraindicationsSavesOneRowAndListsTheTickedCriteria()
        {
            Edit();
            // Field names are the controls' unique IDs, prefixed with the section's ID and a
            // dollar sign; a ticked checkbox posts the value "on".
            Post("btnSave", "Contraindications1$chkAISC", "on", "Contraindications1$chkLastKnownWell", "on",
                "Contraindications1$chkIntracranHemHist", "on", "Contraindications1$chkMajorSurgery", "on",
                "Contraindications1$txtCTTOther", "<b>late</b>");

            // The expected flags follow the ticks in column order: AISC 1, Years18OrOlder 0,
            // LastKnownWell 1, IntracranHemHist 1, SeriousTrauma 0, MajorSurgery 1, EndoAISC 0,
            // followed by Other.
            Assert.Equal("1|0|1|1|0|1|0|<b>late</b>", Sql("select AISC || '|' || Years18OrOlder || '|' || LastKnownWell || '|' || IntracranHemHist || '|' || SeriousTrauma || '|' || MajorSurgery || '|' || EndoAISC || '|' || Other from contraindication where DocumentID = 1"));
            // Each group lists its ticked criteria by display name, joined with a comma and a
            // space; a group with nothing ticked renders an empty label.
            Assert.Equal("AISC, Last known well", Text("Contraindications1_lblThrombInclusion"));
            Assert.Equal("Intracranial hemorrhage history, Major surgery", Text("Contraindications1_lblThrombRelExlusion"));
            Assert.Equal("", Text("Contraindications1_lblThromAbsExclusion"));
            // The read view shows Other HTML-encoded, so its tags appear as text rather than
            // markup.
            Assert.Contains("&lt;b&gt;late&lt;/b&gt;", Page);

            Post("btnEdit");
            // A null value unticks AISC. The test expects fields not named in the post to keep the
            // values the page rendered, so Last known well stays ticked.
            Post("btnSave", "Contraindications1$chkAISC", null, "Contraindications1$chkEndoAISC", "on");

            // There is still one row, so the second save is expected to update the document's row
            // rather than insert a new one.
            Assert.Equal(1L, Sql("select count(*) from contraindication"));
            Assert.Equal("0|1", Sql("select AISC || '|' || EndoAISC from contraindication"));
            Assert.Equal("Last known well", Text("Contraindications1_lblThrombInclusion"));
        }

        [Fact]
        public void ExaminationSavesAndShowsTheFindings()
        {
            Edit();
            // A radio group posts the ID of the chosen button, such as rbCEAbnormal, under the
            // group's name.
            Post("btnSave", "Examination1$txtVSBP", "140/90", "Examination1$txtVSPulse", "88", "Examination1$txtVSTemp", "37.1",
                "Examination1$txtONF", "Left facial droop", "Examination1$CE", "rbCEAbnormal", "Examination1$txtCEExplain", "Murmur",
                "Examination1$RBT", "rbRBTPresent", "Examination1$txtORF", "None");

            // Abnormal stores CardiacExamNormal as 0, and Present stores RecentBruisTraumaPresent
            // as 1.
            Assert.Equal("140/90|88|37.1|Left facial droop|0|Murmur|1|None", Sql("select BP || '|' || Pulse || '|' || Temperature || '|' || OtherNeuroFindings || '|' || CardiacExamNormal || '|' || CardiacExam || '|' || RecentBruisTraumaPresent || '|' || OtherRelFindings from examination where DocumentID = 1"));
            Assert.Equal("140/90", Text("Examination1_lblVSBP"));
            Assert.Equal("Abnormal", Text("Examination1_lblCardiacExam"));
            Assert.Equal("Murmur", Text("Examination1_lblCardiacExamInfo"));
            Assert.Equal("Present", Text("Examination1_lblRBT"));
        }

        [Fact]
        public void ThrombolysisSavesAHostConsultationForThePatientAndReusesIt()
        {
            // Install.aspx is opened first; the save is then expected to create a host document
            // carrying the document type with the GUID checked below.
            Get("Install.aspx");
            Edit();
            Post("btnSave", "Thrombolysis1$Treatment", "rbTreat", "Thrombolysis1$txtBody", "<p>Give alteplase</p>");

            // The new host document belongs to patient 1, referral 1 and author user 1, the
            // signed-in user under the test settings.
            Assert.Equal(1L, Sql("select count(*) from document d join documenttype t on t.DocumentTypeID = d.DocumentType_DocumentTypeID where t.GUID = '9fd8fd0c-44f8-4788-ac35-0d4eb673780c' and Patient_PatientID = 1 and Referral_ReferralID = 1 and Author_UserID = 1"));
            // Each of these counts stays at 1, so the save attaches the existing patient, referral
            // and user instead of inserting copies.
            Assert.Equal("1|1|1", Sql("select (select count(*) from patient) || '|' || (select count(*) from referral) || '|' || (select count(*) from \"user\")"));
            // Document 2 is the new host document, since document 1 is the form's own. Its
            // consultation is complete, and its body starts with a paragraph naming the choice,
            // followed by the typed text.
            Assert.Equal("1|<p id='Treatment'>Treat:</p><p>Give alteplase</p>", Sql("select Complete || '|' || Body from consultation where Document_DocumentID = 2"));
            // Treat is stored as 1, and the row keeps the consultation's ID so a later save can
            // reuse it.
            Assert.Equal("1|1", Sql("select Treatment || '|' || ConsultationID from thrombolysis where DocumentID = 1"));

            Get("default.aspx?DocumentID=1");
            Assert.Equal("Yes", Text("Thrombolysis1_lblTreat"));
            // The consultation body is rendered as markup, unlike Other in the contraindications
            // test.
            Assert.Contains("id=\"Thrombolysis1_lblConsultation\"><p>Give alteplase</p></span>", Page);
            // Treat turns the status cell green through an inline jQuery call.
            Assert.Contains("$('.tdThrombolysisStatus').css('background-color', 'green')", Page);
            Post("btnEdit");
            // The template link carries site 1 (the patient's site, from selectedSiteId) and the
            // Neurology specialty's ID read from the database.
            Assert.Contains("selectFromTemplates.aspx?siteID=1&amp;templateType=Consultation&amp;specialtyID=" + Sql("select SpecialtyID from specialty where Name = 'Neurology'") + "&amp;", Page);

            // This save posts only the new choice; the test expects the same consultation to be
            // rewritten.
            Post("btnSave", "Thrombolysis1$Treatment", "rbDontTreat");

            // There is still one consultation: its heading now names Do Not Treat, and the
            // thrombolysis row keeps ConsultationID 1 with Treatment 2.
            Assert.Equal(1L, Sql("select count(*) from consultation"));
            Assert.StartsWith("<p id='Treatment'>Do Not Treat:</p>", (string)Sql("select Body from consultation"));
            Assert.Equal("2|1", Sql("select Treatment || '|' || ConsultationID from thrombolysis"));
            Assert.Equal("No", Text("Thrombolysis1_lblTreat"));
            // DoNotTreat turns the status cell red.
            Assert.Contains("$('.tdThrombolysisStatus').css('background-color', 'red')", Page);
        }

        [Fact]
        public void ReadModeShowsReadPanelsAndEditShowsEditPanels()
        {
            Get("default.aspx?DocumentID=1");
            foreach (string section in new[] { "Contraindications1", "Examination1", "Thrombolysis1" })
            {
                // A panel that is not visible renders no markup at all, so its client ID is absent
                // from the page.
                Assert.Contains(section + "_pnlRead", Page);
                Assert.DoesNotContain(section + "_pnlEdit", Page);
            }

            // Edit raises EditModeChanged, and each section then shows its edit panel instead of
            // its read panel.
            Post("btnEdit");
            foreach (string section in new[] { "Contraindications1", "Examination1", "Thrombolysis1" })
            {
                Assert.Contains(section + "_pnlEdit", Page);
                Assert.DoesNotContain(section + "_pnlRead", Page);
            }
        }
    }
}
