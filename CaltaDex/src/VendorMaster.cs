/*
 * Vendor master record keyed by Vendor_Id. Name, address, mobile and email must be non-blank, and
 * mobile and email must also match a pattern.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class VendorMaster
    {
        [Key]
        public int Vendor_Id { get; set; }        

        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is Required...")]
        public string NameOfVendor { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Address is Required...")]        
        public string Address { get; set; }
       
        /// <summary>
        /// Required catches blank input, because the pattern check passes null or empty strings.
        /// The pattern accepts ten digits grouped 3-3-4, with an optional bracketed first group and
        /// optional -, . or space separators: 1234567890 and (123) 456-7890 pass, while a leading +
        /// or an eleventh digit fails.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Mobile No is Required...")]
        [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "Entered Contact No format is not valid.")]
        public string Mobile { get; set; }

        /// <summary>
        /// The pattern allows letters, digits, underscore, dot and hyphen before @, then one or
        /// more dotted labels, then a final run of two to six letters; a + before @ fails.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Email Id is Required...")]
        [RegularExpression(@"^[a-zA-Z0-9_\.-]+@([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,6}$", ErrorMessage = "Email Id is not valid.")]
        public string EmailId { get; set; }

        public string Website { get; set; }

        public string NameOfContactPerson { get; set; }

        public string Designation { get; set; }

        /// <summary>
        /// The contact person's email and mobile get no pattern check, unlike EmailId and Mobile.
        /// </summary>
        public string ContPersonEmailID { get; set; }

        public string ContPersonMobile { get; set; }

        public string JobWork { get; set; }

        public string ItemName { get; set; }

        public string IsActive { get; set; }

        public string UserId { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }

        public string Pin { get; set; }

        public string GSTNo { get; set; }
       
        
    }
}
