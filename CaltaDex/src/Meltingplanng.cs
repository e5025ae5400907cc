/*
 * Melting plan header keyed by id. Unit, metal type and the three operators are held as int ids,
 * while UnitName, Metal_Name and the three operator names are separate text fields. No attribute
 * validates any of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class Meltingplanng
    {
        [Key]
        public int id { get; set; }

        public string DocNo { get; set; }

        public DateTime Date { get; set; }

        public int Unitid { get; set; }

        public int Metaltypeid { get; set; }

        /// <summary>
        /// Planningdate and Date are both non-nullable DateTime values, so unset ones read as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Planningdate { get; set; }

        public int Meltingopid { get; set; }

        public int Grindingopid { get; set; }

        public int Punchingopid { get; set; }

        public string Remarks { get; set; }

        public string Furnse { get; set; }

        /// <summary>
        /// Each material appears as a text name paired with a text quantity, and the quantities are
        /// not parsed here.
        /// </summary>
        public string Allowmetergrade { get; set; }

        public string Allowmetergradeqty { get; set; }

        public string Ingot { get; set; }

        public string Ingotqty { get; set; }

        public string Riser { get; set; }

        public string Riserqty { get; set; }

        public string Turning { get; set; }

        public string Rejection { get; set; }

        public string Anyothermetal { get; set; }

        public string Anyothermetalqty { get; set; }

        public string UnitName { get; set; }

        public string Metal_Name { get; set; }

        public string Meltingname { get; set; }

        public string Grindingname { get; set; }


        public string Punchingname { get; set; }

        
    }
}
