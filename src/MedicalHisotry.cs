using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace StrokeProtocolV2
{
      /// <summary>
      /// Mapped by the context; no section reads its columns yet.
      /// </summary>
      [Serializable, Table("medicalhisotry")]
    public class MedicalHisotry
    {
        [Key]
        public int MedicalHisotryID {get;set;}
    }
}
