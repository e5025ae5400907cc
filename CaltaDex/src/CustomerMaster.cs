/*
 * Holds a customer record whose required fields carry validation attributes with messages; name,
 * mobile, email, address, city, state and country must be present, and mobile and email must also
 * match their patterns.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CustomerMaster
    {
         [Key]
        public int CustomerId { get; set; }
                 [Required(AllowEmptyStrings = false, ErrorMessage = "Name is Required...")]
        public string? Name { get; set; }
       /// <summary>
       /// The pattern takes ten digits grouped as three, three and four, with optional brackets
       /// round the first group and an optional dash, dot or space between groups; "(555) 123-4567"
       /// and "5551234567" both match.
       /// </summary>
       [Required(AllowEmptyStrings = false, ErrorMessage = "Mobile No is Required...")]
        [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "Entered Contact No format is not valid.")]

        public string? MobileNo { get; set; }
       [Required(AllowEmptyStrings = false, ErrorMessage = "Email Id is Required...")]
        [RegularExpression(@"^[a-zA-Z0-9_\.-]+@([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,6}$", ErrorMessage = "Email Id is not valid.")]

        public string? EmailId { get; set; }
       [Required(AllowEmptyStrings = false, ErrorMessage = "Address is Required...")]

        public string? Address { get; set; }
       [Required(AllowEmptyStrings = false, ErrorMessage = "City is Required...")]
        public string? City { get; set; }
       [Required(AllowEmptyStrings = false, ErrorMessage = "State is Required...")]

        public string? State { get; set; }
       [Required(AllowEmptyStrings = false, ErrorMessage = "Country is Required...")]

        public string? Country { get; set; }

        public string? Pin { get; set; }

        public string? Website { get; set; }

        public string? NameOfContactPerson { get; set; }

        public string? Designation { get; set; }

        public string? ContPersonEmailId { get; set; }

        public string? ContPersonMobile { get; set; }

        public string?  UserName { get; set; }

        public string? Password { get; set; }

        public string? IsActive { get; set; }

        public string? UserID { get; set; }

        public string? FinalYear { get; set; }

        public string? Status { get; set; }

        public string? GSTNo { get; set; }
        public int MAXOrder { get; set; }
        public int MAXMobileNo { get; set; }







    }
}
