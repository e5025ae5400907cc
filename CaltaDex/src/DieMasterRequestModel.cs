/*
 * Holds die data as nullable ids and decimals where DieMasterList holds names, so each field can
 * be left unset; SpecialTest is a list of int ids kept next to a separate SpecialTestString.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DieMasterRequestModel
    {
        /// <summary>
        /// Starting SpecialTest as an empty list lets callers add to it or loop over it straight
        /// away without a null check.
        /// </summary>
        public DieMasterRequestModel()
        {
            SpecialTest = new List<int>();
        }

        [Key]
        public int? DieMasterId { get; set; }
        public int? DrawingNo { get; set; }
        public int? DieTypeId { get; set; }
        public int? MetalGradeId { get; set; }
        public decimal? NoOfCavities { get; set; }
        public int? CoreTypeId { get; set; }
        public decimal? CastingWeight { get; set; }
        public decimal? NetWeight { get; set; }
        public decimal? FinishWeight { get; set; }
        public int? SurfaceTreatment { get; set; }
        public bool HeatTreatment { get; set; }
        public bool Anodizing { get; set; }
        public List<int> SpecialTest { get; set; }
        public string? SpecialTestString { get; set; }
        /// <summary>
        /// A new instance is active unless IsActive is set to false.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
    }
}
