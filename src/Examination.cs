/*
 * Entity Framework entity for one examination record, mapped to the examination table and tied to
 * its document through DocumentID. Vital signs are kept as strings, alongside two yes/no exam
 * flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace StrokeProtocolV2
{
      [Serializable, Table("examination")]
    public class Examination
    {
        [Key]
        public int ExaminationID                      {get;set;}
        public int DocumentID                         {get;set;}
        public string BP                              {get;set;}
        public string Pulse                           {get;set;}
        public string Temperature                     {get;set;}
        public string OtherNeuroFindings              {get;set;}
        public Boolean CardiacExamNormal              {get;set;}
        public string CardiacExam                     {get;set;}
        public Boolean RecentBruisTraumaPresent       {get;set;}
        public string OtherRelFindings { get; set; }
    }
}
