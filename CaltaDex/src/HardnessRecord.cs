/*
 * Header of a hardness record keyed by HrId, the value HardnessLotQty rows carry. No property has
 * a validation attribute, so nulls and free text pass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class HardnessRecord
    {
        [Key]
        public int HrId { get; set; }

        public string DocNo { get; set; }

        public int MetalType { get; set; }

        public DateTime Date { get; set; }

        public string TypeofTretmentHt { get; set; }

        public string TypeofTretmentCast { get; set; }

        public string MateriyalGrade { get; set; }

        /// <summary>
        /// DrawingNo is an int here, while HeatTreatment stores its DrawingNo as text.
        /// </summary>
        public int DrawingNo { get; set; }

        public string LotQty { get; set; }

        public string Remarks { get; set; }
        
    }
}
