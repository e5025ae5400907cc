/*
 * Metal master record keyed by Metal_ID; Metal_Name fails validation when null, empty or
 * whitespace, and the bookkeeping strings below it are unchecked.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class MetalMaster
    {
        [Key]
        public int Metal_ID { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Metal Name is Required...")]
        public string Metal_Name { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }
        
    }
}
