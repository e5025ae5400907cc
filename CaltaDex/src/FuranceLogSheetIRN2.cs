/*
 * Holds one charge line under a FuranceLogSheet header through FuranceId, with the scrap, alloy
 * and additive amounts for each HeatNo stored as strings.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class FuranceLogSheetIRN2
    {
        [Key]
        public int IRN2ID { get; set; }
        public int FuranceId { get; set; }
        public string? HeatNo { get; set; }
        public string? CuNo { get; set; }
        public string? CRCScarp { get; set; }
        public string? Riser { get; set; }
        public string? FloorMetal { get; set; }
        public string? Turning { get; set; }
        public string? RejectionScarp { get; set; }
        public string? Carburiser { get; set; }
        public string? Fesilicon { get; set; }
        public string? FeSiMagnesium { get; set; }
        public string? Innoculant { get; set; }
        public string? MsScrap { get; set; }
        public string? Cooper { get; set; }
        public string? FeManganase { get; set; }
        public string? OtherMetal { get; set; }
        /// <summary>
        /// ChargeInKG is its own string field, and nothing here sums the other amounts into it.
        /// </summary>
        public string? ChargeInKG { get; set; }
        public string? Nikal { get; set; }
        public string? Boron { get; set; }
        public string? BismuthMetal { get; set; }
        public string? SorelMetal { get; set; }


        public string? Other1 { get; set; }
        public string? Other2 { get; set; }
        public string? Other3 { get; set; }
        public string? Other4 { get; set; }


        /// <summary>
        /// Bunchweight is an int, so fractional weights cannot be held here, whereas
        /// FuranceLogSheet and FuranceLogSheetIRN1 keep BunchWeight as a decimal.
        /// </summary>
        public int Bunchweight { get; set; }

        public string? Carbon { get; set; }




    }
}
