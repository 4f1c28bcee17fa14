using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace StrokeProtocolV2
{
      /// <summary>
      /// Who notified the stroke team of the patient, and when; the notified migration adds both.
      /// </summary>
      [Serializable, Table("registration")]
    public class Registration
    {
        [Key]
        public int RegistrationID                     {get;set;}
        public int DocumentID                         {get;set;}
        public int PatientID                          {get;set;}
        [Required]
        public string NotifiedBy                      {get;set;}
        public DateTime NotifiedDT                    {get;set;}
    }
}
