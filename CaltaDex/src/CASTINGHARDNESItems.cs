/*
 * Holds one item line under a CASTINGHARDNES header, matched by Casting_Id, with six sample
 * readings and spare Other fields, nearly all as nullable strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CASTINGHARDNESItems
    {
        [Key]
        public int CastingHardnessItem_ID { get; set; }
        public int Casting_Id { get; set; }
        public string? Item { get; set; }
        public string? ProductionDate { get; set; }
        public string? TotalProductionpcs { get; set; }
        public string? RequiredHardness { get; set; }
        public string? AvgCheckPoint { get; set; }
        public string? HeatNo { get; set; }
        /// <summary>
        /// Sample1 to Sample6 are separate string columns, so a seventh reading needs a new
        /// property; nothing here parses or averages them.
        /// </summary>
        public string? Sample1 { get; set; }
        public string? Sample2 { get; set; }
        public string? Sample3 { get; set; }
        public string? Sample4 { get; set; }
        public string? Sample5 { get; set; }
        public string? Sample6 { get; set; }
        public string? DesignName { get; set; }
        /// <summary>
        /// Unlike the string ProductionDate, Date is a non-nullable DateTime and holds
        /// DateTime.MinValue when it is never set.
        /// </summary>
        public DateTime Date { get; set; }
        public string? TotalUnits { get; set; }
        public string? RH { get; set; }
        public string? Remarks { get; set; }
        public string? Other1 { get; set; }
        public string? Other2 { get; set; }
        public string? Other3 { get; set; }
        public string? Other4 { get; set; }
    }
}
