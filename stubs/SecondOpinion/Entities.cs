// Stand-in for the host application's entities (namespace SecondOpinion): only the members the
// plug-in reads or writes. Table names are fixed so the host's and the plug-in's contexts agree.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SecondOpinion
{
    [Table("site"), Serializable]
    public class Site
    {
        public int SiteID { get; set; }
        public string Name { get; set; }
    }

    [Table("patient")]
    public class Patient
    {
        public int PatientID { get; set; }
        public int SiteID { get; set; }
        public virtual Site Site { get; set; }
    }

    [Table("referral")]
    public class Referral
    {
        public int ReferralID { get; set; }
        public string Body { get; set; }
    }

    [Table("user")]
    public class User
    {
        public int UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    [Table("passembly")]
    public class PAssembly
    {
        public PAssembly() { Relationships = new List<PRelationship>(); }
        public int PAssemblyID { get; set; }
        public string DLL { get; set; }
        public string Namespece { get; set; }
        public string DbContextClass { get; set; }
        public string FormClass { get; set; }
        public virtual ICollection<PRelationship> Relationships { get; set; }
    }

    [Table("prelationship")]
    public class PRelationship
    {
        public int PRelationshipID { get; set; }
        public string Table1 { get; set; }
        public string Table1Field { get; set; }
        public string Table2 { get; set; }
        public string Table2Field { get; set; }
    }

    [Table("documenttype")]
    public class DocumentType
    {
        public int DocumentTypeID { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public bool isPlugin { get; set; }
        public string Name { get; set; }
        public string GUID { get; set; }
        public string ViewPageName { get; set; }
        public string LargeIcon { get; set; }
        public string ParentIDType { get; set; }
        public virtual PAssembly PAssembly { get; set; }
    }

    [Table("specialty")]
    public class Specialty
    {
        public int SpecialtyID { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string Name { get; set; }
    }

    [Table("document")]
    public class Document
    {
        public int DocumentID { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public virtual Patient Patient { get; set; }
        public virtual Referral Referral { get; set; }
        public virtual User Author { get; set; }
        public virtual DocumentType DocumentType { get; set; }
    }

    [Table("consultation")]
    public class Consultation
    {
        public int ConsultationID { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public bool Complete { get; set; }
        public string Body { get; set; }
        public virtual Document Document { get; set; }
        public virtual Referral Referral { get; set; }
    }

    public class Template
    {
        public string Body { get; set; }
    }
}
