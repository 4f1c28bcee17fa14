using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace StrokeProtocolV2
{
      /// <summary>
      /// The treatment decision of one document and the host consultation that holds its body.
      /// </summary>
      [Serializable, Table("thrombolysis")]
    public class Thrombolysis
    {
        [Key]
        public int ThrombolysisID                     {get;set;}
        public int DocumentID                         {get;set;}
        /// <summary>
        /// A Treatment value.
        /// </summary>
        public int Treatment                          {get;set;}
        public int ConsultationID                     {get;set;}
    }
}
