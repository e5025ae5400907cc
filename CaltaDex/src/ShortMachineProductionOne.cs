/*
 * Detail row carrying ShortMachineProductionId, with an int Quantity and decimal actual and
 * standard weights. Vendor, machine and item ids are strings, and no property is marked [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class ShortMachineProductionOne
    {
        public int Id { get; set; }

        public int ShortMachineProductionId { get; set; }


        public string VendorId { get; set; }

        public string MachineNo { get; set; }

        public string itemId { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Both weights are decimal, so they keep exact base-ten values, and a row can be compared
        /// with its StdWeight without binary rounding.
        /// </summary>
        public decimal ActualWeight { get; set; }

        public decimal StdWeight { get; set; }

        public string NameOfVendor { get; set; }

        public string DesignName { get; set; }

        public string PoNumber { get; set; }
    }
}
