/*
 * Issue entry for other metal, keyed by MetalIssueId. The required text fields reject null, empty
 * or whitespace values, and because Qty is text, any non-blank string passes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class OtherMetalIssue
    {
        [Key]
        public int MetalIssueId { get; set; }

        /// <summary>
        /// date is a DateTime value type, so [Required] cannot reject it, and an unset value is
        /// DateTime.MinValue.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public DateTime date { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select NameOfProcess...")]
        public string NameOfProcess { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]
        public string UnitName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string Item { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Qty is Required...")]
        public string Qty { get; set; }

        public string Remarks { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// NP, UI and DesignName are unvalidated text fields beside the required fields.
        /// </summary>
        public string NP { get; set; }

        public string UI { get; set; }

        public string DesignName { get; set; }
        
    }
}
