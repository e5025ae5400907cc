/*
 * Holds a CASTINGHARDNES header with validated date, unit and process fields; CASTINGHARDNESItems
 * rows point back to it through Casting_Id.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CASTINGHARDNES
    {
        [Key]
        public int Casting_Id { get; set; }
        /// <summary>
        /// AllowEmptyStrings = false makes validation reject null, empty and whitespace-only text,
        /// so a lone space fails with this message.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public string? Date { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit...")]
        public string? Unit { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Process Name...")]
        public string? ProcessName { get; set; }
        public string? IsActive { get; set; }
        public string? UserID { get; set; }
        public string? FinalYear { get; set; }
        public string? Status { get; set; }
        public string? UnitName { get; set; }
        public string? NameOfProcess { get; set; }
    }
}
