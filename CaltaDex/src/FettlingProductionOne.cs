/*
 * Holds one line under a FettlingProduction header through FettlingProductionId, with vendor and
 * item ids as strings, an int quantity and decimal actual and standard weights.
 */
namespace CaltaDex
{
    public class FettlingProductionOne
    {
        public int Id { get; set; }
        public int FettlingProductionId { get; set; }
        public string  VendorId { get; set; }
        public string itemId { get; set; }
        public int Quantity { get; set; }
        public decimal  ActualWeight { get; set; }
        public decimal StdWeight { get; set; }
        public string? NameOfVendor { get; set; }
        public string? DesignName { get; set; }

        public string PoNumber { get; set; }
    }
}
