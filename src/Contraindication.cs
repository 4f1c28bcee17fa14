/*
 * Holds the criteria ticked for one document as one row of the contraindication table: a flag for
 * each thrombolysis or endovascular criterion, plus free text in Other. The form's
 * contraindications section writes this row on save and reads it back to list the ticked criteria.
 * SQLite stores each flag as 1 or 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace StrokeProtocolV2
{
      /// <summary>
      /// The thrombolysis and endovascular criteria of one document.
      /// </summary>
      [Serializable, Table("contraindication")]
    public class Contraindication
    {
        /// <summary>
        /// ContraindicationID is the only key. DocumentID has no key or unique attribute, so the
        /// code that saves the row must keep one row per document; the form tests check this after
        /// a second save.
        /// </summary>
        [Key]
        public int ContraindicationID                 {get;set;}
        public int DocumentID                         {get;set;}
        public Boolean AISC                           {get;set;}
        public Boolean Years18OrOlder                 {get;set;}
        public Boolean LastKnownWell                  {get;set;}
        public Boolean IncreasedRisk                  {get;set;}
        public Boolean BrainHemorrhage                {get;set;}
        public Boolean IntracranHemHist               {get;set;}
        public Boolean SeriousTrauma                  {get;set;}
        public Boolean MajorSurgery                   {get;set;}
        public Boolean ArterPunctLastSevenDays        {get;set;}
        public Boolean SubArchnoidHem                 {get;set;}
        public Boolean EntirelyNonIschemic            {get;set;}
        public Boolean HypertenToAggressHyperacute    {get;set;}
        public Boolean GL                             {get;set;}
        public Boolean ElevatedActivatedPTT           {get;set;}
        public Boolean INR                            {get;set;}
        public Boolean PlateletesBelowHundThou        {get;set;}
        public Boolean CTExtensiveEarlyInfract        {get;set;}
        /// <summary>
        /// The Endo flags are saved apart from the thrombolysis flags of the same name: a form test
        /// unticks AISC, ticks EndoAISC and reads back 0|1.
        /// </summary>
        public Boolean EndoAISC                       {get;set;}
        public Boolean Endo18YearsOrOlder             {get;set;}
        public Boolean EndoCTALarge                   {get;set;}
        public Boolean EndoLastKnownWell              {get;set;}
        /// <summary>
        /// Other is stored exactly as typed, markup included, and the read view shows it encoded.
        /// </summary>
        public string Other                           {get;set;}
    }
}
