/*
 * Purchase inward entry keyed by MaterialPurchaseInword_ID. The required string fields fail
 * validation on null, empty or whitespace values. Qty, Rate and Amount are text, so "abc" passes,
 * and no check ties Amount to Qty times Rate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class MaterailPurchaseInward
    {
        [Key]
        public int MaterialPurchaseInword_ID { get; set; }

        /// <summary>
        /// Date is a DateTime value type and is never null, so [Required] cannot reject it; an
        /// unset date arrives as DateTime.MinValue.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Date is Required...")]
        public DateTime Date { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Vendor Name...")]
        public string VendorName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Unit Name...")]        
        public string UnitName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Select Item Name...")]
        public string Item { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Qty is Required...")]
        public string Qty { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Rate is Required...")]
        public string Rate { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Amount is Required...")]
        public string Amount { get; set; }
               
        public string Remarks { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// DesignName, UName and NameOfVendor are extra text fields beside Item, UnitName and
        /// VendorName, with no validation.
        /// </summary>
        public string DesignName { get; set; }

        public string UName { get; set; }

        public string NameOfVendor { get; set; }
        
    }
}
