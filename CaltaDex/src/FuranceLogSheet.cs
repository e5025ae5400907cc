/*
 * Holds one log per unit, date and operator, keyed by FuranceId, with meter readings, melting
 * totals and weights; FuranceLogSheetIRN1 and FuranceLogSheetIRN2 rows carry the same FuranceId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class FuranceLogSheet
    {

        [Key]
        public int FuranceId { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string? UnitName { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public DateTime Date { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Day Shift Operator...")]
        public string? DayShiftOperator { get; set; }
        public string? Shift { get; set; }
        public int ShiftMasterId { get; set; }
        /// <summary>
        /// Readings and totals are strings, so this type neither computes nor checks TotalUnits or
        /// UnitPerKg against the start and stop readings.
        /// </summary>
        public string? StartMeterReading { get; set; }
        public string? StopMeterReading { get; set; }
        public string? TotalUnits { get; set; }
        public string? TotalMelting { get; set; }
        public string? UnitPerKg { get; set; }
        public string? IsActive { get; set; }
        public string? UserID { get; set; }
        public string? FinalYear { get; set; }
        public string? Status { get; set; }

        public string? UN { get; set; }

        public string? NetProduction { get; set; }

        public string? FloorMetal { get; set; }

        public string? Rejection { get; set; }

        public string? Riserweight { get; set; }

        public string? SlagWeight { get; set; }

        /// <summary>
        /// BunchWeight is the only decimal here and holds 0 when it is never set.
        /// </summary>
        public decimal BunchWeight { get; set; }




    }
}
