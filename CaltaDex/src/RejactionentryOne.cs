/*
 * Rejection entry keyed by Rejection_Id, with the same required fields as RejectionEntry plus a
 * required Remarks and a furanceDate. RejectQty is text, so validation only demands a non-blank
 * string and accepts "abc" or "-5".
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class RejactionentryOne
    {
        [Key]
        public int Rejection_Id { get; set; }

        /// <summary>
        /// Date and furanceDate are value-type DateTimes: [Required] on Date never fails, and
        /// either one reads DateTime.MinValue when unset.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public DateTime Date { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string UnitName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Process Name...")]
        public string ProcessName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string ItemName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Reject Qty is Required...")]
        public string RejectQty { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Reason is Required...")]
        public string Reason { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Remarks is Required...")]
        public string Remarks { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }


        public string DesignName { get; set; }

        public string UI { get; set; }

        public string NameOfProcess { get; set; }

        public string ReasonName { get; set; }
        /// <summary>
        /// MainId is an int with no attribute, so an unset value reads 0.
        /// </summary>
        public int MainId { get; set; }

        public DateTime furanceDate { get; set; }
        
    }
}
