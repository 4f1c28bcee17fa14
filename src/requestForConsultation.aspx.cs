/*
 * Fills a read-only consultation request page for the document whose ID arrives in the "id"
 * request parameter. It reads the date format first. In one unit-of-work scope it finds the
 * thrombolysis row's consultation ID and the registration's notifier details. In a second scope it
 * loads the document and the consultation by that ID. Database text is HTML-encoded before it goes
 * into labels, and timestamps use the page's date format plus hours and minutes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SecondOpinion;

namespace StrokeProtocolV2
{
    public partial class RequestForConsultation : System.Web.UI.Page
    {
        string dateFormat = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // This must be read before any timestamp is formatted, since both append " HH:mm" to
            // it; "dd/MM/yyyy" becomes "dd/MM/yyyy HH:mm".
            dateFormat = hfDateFormat.Value;
            int documentId = -1;

            if (Request["id"] != null)
            {
                // int.Parse throws on a non-numeric id. An id of -1 or lower skips every lookup
                // and leaves all labels unchanged.
                documentId = int.Parse(Request["id"]);
                if (documentId > -1)
                {
                    int consultationId = -1;
                    using (UnitOfWorkScope scope = new UnitOfWorkScope())
                    {
                        // If no thrombolysis row matches, FirstOrDefault yields 0, not -1, so the
                        // consultation lookup below searches for ID 0.
                        consultationId =
                           (from t in scope.DbContext.Thrombolyses
                            where t.DocumentID == documentId
                            select t.ConsultationID).FirstOrDefault();

                        Registration reg =
                            (from r in scope.DbContext.Registrations
                             where r.DocumentID == documentId
                             select r).FirstOrDefault();
                        if (reg != null)
                        {
                            lblNotifiedBy.Text = HttpUtility.HtmlEncode(reg.NotifiedBy);
                            lblNotificationAt.Text = reg.NotifiedDT.ToString(dateFormat + " HH:mm");
                        }
                    }

                    using (UnitOfWorkScope scope = new UnitOfWorkScope())
                    {

                        var doc = (from d in scope.DbContext.Documents
                                   where d.DocumentID == documentId
                                   select d).FirstOrDefault();

                        if (doc != null)
                        {
                            lblReferral.Text = HttpUtility.HtmlEncode(doc.Referral.Body);
                            lblConsultTo.Text = HttpUtility.HtmlEncode(doc.Patient.Site.Name);
                            lblAuthor.Text = HttpUtility.HtmlEncode(doc.Author.FirstName + " " + doc.Author.LastName);
                            lblDate.Text = doc.CreatedDt.ToString(dateFormat + " HH:mm");
                        }
                        // This uses the consultationId found in the first scope. If no
                        // consultation matches, its label keeps its markup text.
                        var consultation = (from c in scope.DbContext.Consultations
                                   where c.ConsultationID == consultationId
                                            select c).FirstOrDefault();

                        if (consultation != null)
                        {
                            lblConsultation.Text = HttpUtility.HtmlEncode(consultation.Body);
                        }
                    }
                }
            }
        }
    }
}
