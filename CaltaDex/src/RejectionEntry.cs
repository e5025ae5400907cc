/*
 * Rejection entry keyed by Rejection_Id. Unit, process, item, quantity and reason must be
 * non-blank strings, while Remarks is optional, unlike in RejactionentryOne.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class RejectionEntry
    {
        [Key]
        public int Rejection_Id { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public DateTime Date { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string UnitName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Process Name...")]
        public string ProcessName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string ItemName { get; set; }

        /// <summary>
        /// RejectQty is text, so "0" or "x" pass validation, and only null, empty or whitespace
        /// values fail.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Reject Qty is Required...")]
        public string RejectQty { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Reason is Required...")]
        public string Reason { get; set; }
                
        public string Remarks { get; set; }

        public string IsActive { get; set; }  

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }


        /// <summary>
        /// DesignName, UI, NameOfProcess and ReasonName are unvalidated text alongside the required
        /// ItemName, UnitName, ProcessName and Reason.
        /// </summary>
        public string DesignName { get; set; }

        public string UI { get; set; }

        public string NameOfProcess { get; set; }

        public string ReasonName { get; set; }

        /// <summary>
        /// MainId reads 0 when not set.
        /// </summary>
        public int MainId { get; set; }

        
    }
}
