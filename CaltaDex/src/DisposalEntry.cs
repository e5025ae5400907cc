/*
 * Holds one DisposalEntry record of unit, date, item, quantity and weight, with a validation
 * message on each required field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DisposalEntry
    {
        [Key]
        public int DisposalId { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string? UnitName { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public System.DateTime date { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string? item { get; set; }
        /// <summary>
        /// Qty and Weight are strings, so Required only checks for non-blank text; a value such as
        /// "abc" still passes.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Qty is Required...")]
        public string? Qty { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Weight is Required...")]
        public string? Weight { get; set; }
        public string? Remarks { get; set; }

        public DateTime CreatedDate { get; set; }
        public string? IsActive { get; set; }
        public string? UserID { get; set; }
        public string? FinalYear { get; set; }
        public string? Status { get; set; }

        /// <summary>
        /// DesignName and Uni carry text beside item and UnitName, and neither is validated.
        /// </summary>
        public string? DesignName { get; set; }

        public string? Uni { get; set; }
    }
}
