/*
 * Holds one link of an item, a machine and a stage process by int ids, with MachineTime and
 * ClampintTime and the matching names as strings.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DrawingItemMaster
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int MachinMasterId { get; set; }
        public int StageProcessId { get; set; }
        public string?  MachineTime { get; set; }
        public string? ClampintTime { get; set; }
        public string? DesignName { get; set; }
        public string? MachinName { get; set; }
        public string? NameOfProcess { get; set; }

    }
}
