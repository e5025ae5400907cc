/*
 * Lot row under a hardness record, linked through HrId, the same name as HardnessRecord's key; the
 * quantity and the reading are unvalidated text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class HardnessLotQty
    {
        [Key]
        public int HlId { get; set; }   

        
        public string PerLotQty { get; set; }

        
        public string HardnesObtain{ get; set; }

        public int HrId { get; set; }

        
    }
}
