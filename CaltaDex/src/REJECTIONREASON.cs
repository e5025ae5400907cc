/*
 * Rejection reason lookup keyed by RejectionReasionId; ReasonName must be non-blank, and unlike
 * the other master records it has no UserID field.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class REJECTIONREASON
    {
        [Key]
        public int RejectionReasionId { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Reason Name is Required...")]
        public string ReasonName { get; set; }

        public string IsActive { get; set; }

        public string Status { get; set; }

        public string FinalYear { get; set; }
        
    }
}
