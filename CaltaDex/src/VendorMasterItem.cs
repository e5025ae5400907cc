/*
 * Vendor item row keyed by VendorItemDetail_ID, holding unvalidated item, mobile number and design
 * name text; MobileNo here has no pattern check.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class VendorMasterItem
    {
        [Key]
        public int VendorItemDetail_ID { get; set; }

        public string Item { get; set; }

        public string MobileNo { get; set; }

        public string DesignName { get; set; }
        
    }
}
