/*
 * Order header keyed by Order_Id. Required text fields fail on null, empty or whitespace values;
 * EmailId and EmailId2 have no format check, and MobileNo only needs to be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    /// <summary>
    /// Customer order header. Its items are matched through LORVENEXNo in OrderItemMaster.
    /// </summary>
    public class OrderMaster
    {
        [Key]
        public int Order_Id { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Customer Name is Required...")]
        public string CustomerName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Mobile No is Required...")]
        public string MobileNo { get; set; }

        public string EmailId { get; set; }

        public string EmailId2 { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Name Of Process is Required...")]
        public string NameOfProcess { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Unit is Required...")]
        public string Unit { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Shift is Required...")]
        public string Shift { get; set; }

        /// <summary>
        /// The two planning dates are non-nullable DateTime values, so [Required] never rejects
        /// them and unset dates arrive as DateTime.MinValue; nothing here checks that the from date
        /// precedes the to date.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Planing From Date is Required...")]
        public DateTime PaningFromDate { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Planing To Date is Required...")]
        public DateTime PaningToDate { get; set; }

        /// <summary>
        /// LORVENEXNo carries no validation attribute, so it may be null or empty after validation
        /// passes.
        /// </summary>
        public string LORVENEXNo { get; set; }

        public string CustomerOrderNo { get; set; }

        public string Remark { get; set; }

        public string UserId { get; set; }

        public string Status { get; set; }

        public string FinalYear { get; set; }

        public string Active { get; set; }


        /// <summary>
        /// CreatedDate gets no default here beyond DateTime.MinValue; whoever builds the object
        /// must set it.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public string Name { get; set; }
        
    }
}
