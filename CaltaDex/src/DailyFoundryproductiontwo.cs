/*
 * Holds an item line per HeatNo under a DailyFoundryproduction header through FpId, with piece
 * count, weight and rejections as strings and an int ItemNo beside DesignName text.
 */
using System.ComponentModel.DataAnnotations;


namespace CaltaDex
{
    public class DailyFoundryproductiontwo
    {
        [Key]
        public int FqId2 { get; set; }
        public int FpId { get; set; }
        public string? HeatNo { get; set; }
        public string? InsertCorner { get; set; }
        public int ItemNo { get; set; }
        public string? NoofPcs { get; set; }
        public string? WeightInKg { get; set; }
        public string? RejectionPcs { get; set; }
        public string?  No { get; set; }
        public string? Reason { get; set; }
        public string? DesignName { get; set; }
    }
}
