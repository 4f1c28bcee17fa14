/*
 * Configures the two links of a template-picking user control. One link opens a template selection
 * page filtered by site, template type and, for some types, specialty; the other opens the
 * template save page for the site. A caller supplies the filters through setRestrictions, which
 * keeps the site and template type in ViewState so they last across postbacks. The control also
 * exposes a TemplateSelected event backed by an explicit delegate field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SecondOpinion;

namespace StrokeProtocolV2
{
    public partial class SelTemplateControl : SOBaseUserControl
    {
        public class TemplateSelectedEventArgs
        {
            public Template Template;
        }

        public delegate void TemplateSelectedEventHandler(object sender, TemplateSelectedEventArgs e);
        private TemplateSelectedEventHandler _templateSelected;
        public event TemplateSelectedEventHandler TemplateSelected
        {
            add
            {
                _templateSelected += value;
            }
            remove
            {
                _templateSelected -= value;
            }
        }
        /// <summary>
        /// Returns an empty string rather than null when nothing is stored, and writes that default
        /// into ViewState on first read.
        /// </summary>
        private string templateType
        {
            get
            {
                if (ViewState["templateType"] == null)
                {
                    ViewState["templateType"] = "";
                }
                return (string)ViewState["templateType"];
            }
            set
            {
                ViewState["templateType"] = value;
            }
        }

        /// <summary>
        /// Falls back to a new Site stored in ViewState, so reads never return null.
        /// </summary>
        private Site site
        {
            get
            {
                if (ViewState["site"] == null)
                    ViewState["site"] = new Site();
                return (Site)ViewState["site"];
            }
            set
            {
                ViewState["site"] = value;
            }
        }

        /// <summary>
        /// Only this method sets the anchors' href values. For example, site 7, type "Referral" and
        /// showMyTemplates false give
        /// selectFromTemplates.aspx?siteID=7&amp;templateType=Referral&amp;showMyTemplates=0, and
        /// the save link is hidden.
        /// </summary>
        public void setRestrictions(Site site, string templateType, string specialtyID, bool showMyTemplates = true)
        {
            string showMyTemplatesString = "1";

            if (!showMyTemplates)
            {
                showMyTemplatesString = "0";
                hrefSaveTemplate.Style.Add("display", "none");
            }

            this.site = site;
            this.templateType = templateType;
            this.hrefSaveTemplate.Attributes.Add("href", ResolveUrl("~/template.aspx?parentId=" + site.SiteID + "&data=1"));
            
            // Referral templates are not filtered by specialty, so specialtyID is left out of this
            // query string and passed for every other type.
            if (templateType == "Referral")
                this.hrefSelectFromTemplates.Attributes.Add("href", ResolveUrl("~/selectFromTemplates.aspx?siteID=" + site.SiteID + "&templateType=" + templateType + "&showMyTemplates=" + showMyTemplatesString));
            else
                this.hrefSelectFromTemplates.Attributes.Add("href", ResolveUrl("~/selectFromTemplates.aspx?siteID=" + site.SiteID + "&templateType=" + templateType + "&specialtyID=" + specialtyID + "&showMyTemplates=" + showMyTemplatesString));

        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
