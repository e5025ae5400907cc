/*
 * Holds one die row with type, grade and core as names, weights and cavity count as decimals, and
 * treatment flags as bools.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DieMasterList
    {
        [Key]
        public int DieMasterId { get; set; }
        public string DieTypeName { get; set; }
        public string Grade_Name { get; set; }
        public Decimal NoOfCavities { get; set; }
        public string CoreTypeName { get; set; }
        public Decimal CastingWeight { get; set; }
        public Decimal NetWeight { get; set; }
        public Decimal FinishWeight { get; set; }
        /// <summary>
        /// SurfaceTreatment is an int while HeatTreatment and Anodizing are plain true or false
        /// flags.
        /// </summary>
        public int SurfaceTreatment { get; set; }
        public bool HeatTreatment { get; set; }
        public bool Anodizing { get; set; }
        public string SpecialTest { get; set; }
        public bool IsActive { get; set; }
    }
}
