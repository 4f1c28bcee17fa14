// Stand-in for the host application's page and control base classes (namespace SecondOpinion).
using System;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Web.UI;

namespace SecondOpinion
{
    /// <summary>
    /// The host's form page: the document of ?DocumentID= with its patient and referral, and the
    /// edit mode kept across postbacks.
    /// </summary>
    public class FormBasePage : Page
    {
        private Document document;

        public int DocumentID
        {
            get { return int.Parse(Request["DocumentID"] ?? "0"); }
        }

        public Document Document
        {
            get
            {
                if (document == null && DocumentID > 0)
                {
                    using (var db = new SecondOpinionDbContext())
                    {
                        db.Configuration.ProxyCreationEnabled = false;
                        document = db.Documents.Include(d => d.Patient).Include(d => d.Referral).FirstOrDefault(d => d.DocumentID == DocumentID);
                    }
                }
                return document;
            }
            set { document = value; }
        }

        public Patient Patient
        {
            get { return Document == null ? null : Document.Patient; }
            set { Document.Patient = value; }
        }

        public Referral Referral
        {
            get { return Document == null ? null : Document.Referral; }
            set { Document.Referral = value; }
        }

        public bool InEditMode
        {
            get { return ViewState["InEditMode"] != null && (bool)ViewState["InEditMode"]; }
            set { ViewState["InEditMode"] = value; }
        }
    }

    /// <summary>
    /// The host's control base: its form page, its bus and the signed-in user. The sign-in stand-in
    /// is the appSettings key CurrentUserID.
    /// </summary>
    public class SOBaseUserControl : UserControl
    {
        public FormBasePage FormBasePage
        {
            get { return (FormBasePage)Page; }
        }

        public Bus Bus = new Bus();

        public int CurrentUserID
        {
            get { return int.Parse(ConfigurationManager.AppSettings["CurrentUserID"]); }
        }
    }
}
