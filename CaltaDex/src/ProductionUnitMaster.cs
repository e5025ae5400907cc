/*
 * Production unit record keyed by ProductionId; UnitName fails validation when null, empty or
 * whitespace, and the remaining strings accept any value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class ProductionUnitMaster
    {
        [Key]
        public int ProductionId { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Unit Name is Required...")]
        public string UnitName { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }
        
    }
}
