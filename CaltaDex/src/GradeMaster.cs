/*
 * Grade master record: an integer key, a grade name that validation rejects when null, empty or
 * whitespace-only, and string bookkeeping fields with no constraints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class GradeMaster
    {
        [Key]
        public int Grade_ID { get; set; }        

        [Required(AllowEmptyStrings = false, ErrorMessage = "Grade Name is Required...")]
        public string Grade_Name { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }
    }
}
