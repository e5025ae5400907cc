/*
 * Shift record keyed by Shift_ID. ShiftName and ShiftHours must both be non-blank, and because
 * ShiftHours is text, "8" and "eight" pass alike.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class ShiftMaster
    {
        [Key]
        public int Shift_ID { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Shift Name is Required...")]
        public string ShiftName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Shift Hours is Required...")]
        public string ShiftHours { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }
       
    }
}
