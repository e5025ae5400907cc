/*
 * Holds an employee record with validation on name, address, designation, mobile, email, password
 * and user name; IsActive, UserID, FinalYear and Status are unchecked.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class EmployeeMaster
    {
        [Key]
        public int EmployeeId { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is Required...")]
        public string? Name { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Address is Required...")]
        public string? Address { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Designation is Required...")]
        public string? Designation { get; set; }
        /// <summary>
        /// This is the same pattern as in CustomerMaster: ten digits grouped three, three and four,
        /// such as "555.123.4567"; a blank value is stopped by Required, not by this pattern.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Mobile No is Required...")]
        [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "Entered Contact No format is not valid.")]

        public string? MobileNo { get; set; }
        /// <summary>
        /// The address needs one or more labels ending in a dot after @ and then two to six
        /// letters, so "x@host" fails.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Email Id is Required...")]
        [RegularExpression(@"^[a-zA-Z0-9_\.-]+@([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,6}$", ErrorMessage = "Email Id is not valid.")]

        public string? EmailId { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Password is Required...")]
        public string? Password { get; set; }

        public string? IsActive { get; set; }

        public string? UserID { get; set; }

        public string? FinalYear { get; set; }

        public string? Status { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "UserName is Required...")]
        public string? UserName { get; set; }
    }
}
