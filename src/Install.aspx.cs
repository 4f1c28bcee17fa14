using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SecondOpinion;
using LanraZo.Web.FormInput;
using StrokeProtocolV2;

namespace StrokeProtocolV2
{
    /// <summary>
    /// Visiting this page runs the installer on every load, so each step must be safe to repeat.
    /// </summary>
    public class Install : Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
           installPlugin();
        }
        //Install() needs to be added to a new page.   install will route to the newly created page
        //to install the plugin.
        public void installPlugin()
        {
            // All inserts share one unit of work, but each SaveChanges commits on its own, so a
            // failure partway leaves earlier rows in place.
            using (var scope = new SecondOpinion.UnitOfWorkScope())
            {
                // The existing assembly row, so document types created on a later run link to it too.
                PAssembly p = scope.DbContext.PAssemblys.FirstOrDefault(a => a.Namespece == "StrokeProtocolV2");

                //Add the DocumentType and assembly to the database
                if (p == null)
                {
                    // The existence check above keys on Namespece, so this value must stay equal
                    // to the one tested.
                    p = new PAssembly();
                    p.DLL = "StrokeProtocolV2.dll";
                    p.Namespece = "StrokeProtocolV2";
                    // Must match the context class name, fpStrokeProtocolV2DbContext.
                    p.DbContextClass = "fpStrokeProtocolV2DbContext";
                    p.FormClass = "_default";

                    // Optional: You can add any relationships to other documents or tables to help introduce new data
                    p.Relationships.Add(new PRelationship()
                    {
                        Table1 = "Patient",
                        Table1Field = "PatientID",
                        Table2 = "Registration",
                        Table2Field = "PatientID",
                    });

                    // The relationship row is saved together with the assembly through the
                    // Relationships collection.
                    scope.DbContext.Add(p);
                    scope.SaveChanges();
                }

                //Add the Document Type for each view this plugin needs to be displayed in.
                List<DocumentType> lst = scope.DbContext.DocumentTypes.ToList().Where(u => u.GUID == "64441587-bda1-4039-a9f0-1644554f26b1").ToList();
                // Reused for every row so CreatedDt and UpdatedDt of one row share a single
                // timestamp.
                DateTime dt;

                 // ParentType is "Patient" when injecting a form through the Patient Tab
                 // ParentType is "Referral" when injecting a form through Referral Tab
                 // ParentType is "Site" when injecting a form through Site Tab

                if (lst.Count <= 0)
                {
                    // All four document types share one GUID and differ only by ParentIDType; the
                    // count check above skips all four if any one exists.
                    DocumentType d = new DocumentType
                    {
                        CreatedDt = dt = DateTime.Now,
                        UpdatedDt = dt,
                        isPlugin = true,
                        Name = "StrokeProtocolV2",
                        GUID = "64441587-bda1-4039-a9f0-1644554f26b1",
                        ViewPageName = "Plugins/StrokeProtocolV2/default.aspx",
                        LargeIcon = "StrokeProtocolV2-128.png",
                        ParentIDType = "Root",
                        PAssembly = p,
                    };

                    scope.DbContext.Add(d);
                    scope.SaveChanges();

                    // Registers the same view under the Site tab.
                    DocumentType s = new DocumentType
                    {
                        CreatedDt = dt = DateTime.Now,
                        UpdatedDt = dt,
                        isPlugin = true,
                        Name = "StrokeProtocolV2",
                        GUID = "64441587-bda1-4039-a9f0-1644554f26b1",
                        ViewPageName = "Plugins/StrokeProtocolV2/default.aspx",
                        LargeIcon = "StrokeProtocolV2-128.png",
                        ParentIDType = "Site",
                        PAssembly = p,

                    };
                    scope.DbContext.Add(s);
                    scope.SaveChanges();

                    // Registers the same view under the Patient tab.
                    DocumentType pa = new DocumentType
                    {
                        CreatedDt = dt = DateTime.Now,
                        UpdatedDt = dt,
                        isPlugin = true,
                        Name = "StrokeProtocolV2",
                        GUID = "64441587-bda1-4039-a9f0-1644554f26b1",
                        ViewPageName = "Plugins/StrokeProtocolV2/default.aspx",
                        LargeIcon = "StrokeProtocolV2-128.png",
                        ParentIDType = "Patient",
                        PAssembly = p,
                    };

                    scope.DbContext.Add(pa);
                    scope.SaveChanges();

                    // Registers the same view under the Referral tab.
                    DocumentType re = new DocumentType
                    {
                        CreatedDt = dt = DateTime.Now,
                        UpdatedDt = dt,
                        isPlugin = true,
                        Name = "StrokeProtocolV2",
                        GUID = "64441587-bda1-4039-a9f0-1644554f26b1",
                        ViewPageName = "Plugins/StrokeProtocolV2/default.aspx",
                        LargeIcon = "StrokeProtocolV2-128.png",
                        ParentIDType = "Referral",
                        PAssembly = p,
                    };
                    scope.DbContext.Add(re);
                    scope.SaveChanges();
                }
                // SingleOrDefault throws if two Neurology rows exist; the whole table is loaded
                // before filtering.
                if (scope.DbContext.Specialties.ToList().SingleOrDefault(s => s.Name == "Neurology") == null)
                {
                     Specialty sp = new Specialty
                       {
                         CreatedDt = dt = DateTime.Now,
                         UpdatedDt = dt,
                         Name = "Neurology"
                       };
                     scope.DbContext.Add(sp); 
                     scope.SaveChanges();
                 }              
            }
        }
    }
}
