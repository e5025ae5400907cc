/*
 * Holds three related record types: a Galvaniz header with times, temperatures and meter readings,
 * and production and breckdown lines that each carry GalvanizId to attach to it.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class Galvaniz
    {

        [Key]
        public int GalvanizId { get; set; }
        public string? DocNo { get; set; }
        public int MetalType { get; set; }
        public System.DateTime Date { get; set; }
        public string? furancestarttime { get; set; }
        public string? furancemelttime { get; set; }
        public string? stoptime { get; set; }
        public string? tempwhenstartrts { get; set; }

        public string? tempwhenmelt { get; set; }
        public string? tempwhenstops { get; set; }
        public string? energymtroread { get; set; }
        public string? energymtrmeltread { get; set; }
        public string? cread { get; set; }
        public string? Metal_Name { get; set; }

    }

    /// <summary>
    /// Holds one drawing's output under a Galvaniz header, with quantity, weights and coating
    /// thickness as strings, an int DrawingNo and DesignName text.
    /// </summary>
    public class production
    {

        [Key]
        public int GalvanizproductId { get; set; }
        public int DrawingNo { get; set; }
        public string? tempwhenstops { get; set; }
        public string? Qty { get; set; }
        public string? mcweight { get; set; }
        public string? glweight { get; set; }
        public string? coatingthickness { get; set; }
        public int GalvanizId { get; set; }
        public string? DesignName { get; set; }


    }
    /// <summary>
    /// Holds one entry under a Galvaniz header with start and stop times, a reason and the part
    /// change, all as strings.
    /// </summary>
    public class breckdown
    {

        [Key]
        public int GalvanizbreakkId { get; set; }
        public int GalvanizId { get; set; }
        public string? Starttime { get; set; }
        public string? StopTime { get; set; }
        public string? Reason { get; set; }
        public string? partchange { get; set; }
    }
}
