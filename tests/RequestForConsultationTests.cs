/*
 * Opens the consultation request page for document 1 and reads its labels. With a linked
 * consultation it shows the notification, referral site, author, date and consultation body.
 * Without registration rows the notification labels stay empty but the author still shows.
 */
using Xunit;

namespace StrokeProtocolV2.Tests
{
    public class RequestForConsultationTests : PageTest
    {
        public RequestForConsultationTests(Server server) : base(server) {}

        [Fact]
        public void ShowsTheNotificationReferralSiteAuthorDateAndConsultation()
        {
            // Thrombolysis document 1 points at consultation 5, which is how the page reaches the
            // consultation body.
            Sql("insert into consultation (ConsultationID, CreatedDt, UpdatedDt, Complete, Body) values (5, '2026-12-01 10:00:00', '2026-12-01 10:00:00', 1, '<p>Give alteplase</p>')");
            Sql("insert into thrombolysis (DocumentID, Treatment, ConsultationID) values (1, 1, 5)");

            Get("requestForConsultation.aspx?id=1");

            // This is checked on the raw page rather than through Text, which decodes, so the
            // ampersand must arrive HTML-encoded.
            Assert.Contains(">Dr Jones &amp; ED triage</span>", Page);
            Assert.Equal("2026-12-01 08:45", Text("lblNotificationAt"));
            Assert.Contains(">Sudden weakness of the left arm &lt;since 08:00&gt;</span>", Page);
            Assert.Equal("General Hospital", Text("lblConsultTo"));
            Assert.Equal("Ann Smith", Text("lblAuthor"));
            Assert.Equal("2026-12-01 09:30", Text("lblDate"));
            // The body's markup must appear as encoded text, not as rendered HTML.
            Assert.Contains(">&lt;p&gt;Give alteplase&lt;/p&gt;</span>", Page);
        }

        [Fact]
        public void LeavesTheNotificationEmptyWithoutARegistration()
        {
            Sql("delete from registration");
            Get("requestForConsultation.aspx?id=1");

            Assert.Equal("", Text("lblNotifiedBy"));
            Assert.Equal("", Text("lblNotificationAt"));
            Assert.Equal("Ann Smith", Text("lblAuthor"));
        }
    }
}
