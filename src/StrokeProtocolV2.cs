using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace StrokeProtocolV2
{
      /// <summary>
      /// Mapped by the context; no section reads its columns yet.
      /// </summary>
      [Serializable, Table("strokeprotocolv2")]
    public class StrokeProtocolV2
    {
        [Key]
        public int StrokeProtocolV2ID {get;set;}
    }
}
