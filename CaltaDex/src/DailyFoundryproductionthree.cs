/*
 * Holds a start and end time per HeatNo under a DailyFoundryproduction header through FpId; it has
 * no [Key].
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DailyFoundryproductionthree
    {
        public int Id { get; set; }
        public int FpId { get; set; }
        public string? DGasStartTime { get; set; }
        public string? DGasEndTime { get; set; }
        public string? HeatNo { get; set; }
    }
}
