/*
 * Holds an IRN2 row with an ItemId and ItemValue pair, a remark and the same charge amount fields
 * as FuranceLogSheetIRN2, tied to a FuranceLogSheet header through FuranceId.
 */
namespace CaltaDex
{
    public class IRN2
    {
        public int ItemIRN2_ID { get; set; }
        public int FuranceId { get; set; }
        public string? ItemId { get; set; }
        public string? ItemValue { get; set; }
        public string? HeatNo { get; set; }
        public string? CUNo { get; set; }
        public string? DesignName { get; set; }
        public string? Remarks { get; set; }
        public string? CRCScarp { get; set; }
        public string? Riser { get; set; }
        public string? FloorMetal { get; set; }
        public string? Turning { get; set; }
        public string? RejectionScarp { get; set; }
        public string? Carburiser { get; set; }
        /// <summary>
        /// This field is named FERROSILICON here but Fesilicon in FuranceLogSheetIRN2, so copying
        /// between the two types needs that name mapped by hand.
        /// </summary>
        public string? FERROSILICON { get; set; }
        public string? FeSiMagnesium { get; set; }
        public string? Innoculant { get; set; }
        public string? MsScrap { get; set; }
        public string? Cooper { get; set; }
        public string? FeManganase { get; set; }
        public string? OtherMetal { get; set; }

        public string? Carbon { get; set; }


        public string? ChargeInKG { get; set; }
        public string? Other1 { get; set; }
        public string? Other2 { get; set; }
        public string? Other3 { get; set; }
        public string? Other4 { get; set; }


        /// <summary>
        /// Bunchweight is an int, as in FuranceLogSheetIRN2, so fractional values cannot be held.
        /// </summary>
        public int Bunchweight { get; set; }
        public string? Nikal { get; set; }
        public string? Boron { get; set; }

        public string? BismuthMetal { get; set; }
        public string?  SorelMetal { get; set; }

    }
}
