/*
 * Holds one DespatchEntry record of unit, date, item, quantity and vendor, with a validation
 * message on each required field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DespatchEntry
    {
        [Key]
        public int DespatchId { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string? UnitName { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public System.DateTime date { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string? itemName { get; set; }
        /// <summary>
        /// qty is a string, so Required only checks that some non-blank text is present; a value
        /// such as "abc" still passes.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Qty is Required...")]
        public string? qty { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Vendor Name...")]
        public string? VendorName { get; set; }

        public string? Remarks { get; set; }

        public DateTime CreatedDate { get; set; }
        public string? IsActive { get; set; }
        public string? UserID { get; set; }
        public string? FinalYear { get; set; }
        public string? Status { get; set; }

        /// <summary>
        /// DesignName, Uni and NameOfVendor carry text beside itemName, UnitName and VendorName,
        /// and none of them is validated.
        /// </summary>
        public string? DesignName { get; set; }

        public string? Uni { get; set; }
        public string? NameOfVendor { get; set; }

    }
}
