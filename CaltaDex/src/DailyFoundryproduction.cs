/*
 * Holds a dated header row keyed by FpId, with unit, metal and operator ids, start and finish
 * times, meter readings, power and inward weights; DailyFoundryproductionone, two and three rows
 * carry FpId so they group under it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace CaltaDex
{
    public class DailyFoundryproduction
    {
        [Key]
        public int FpId { get; set; }
        public string? DocNo { get; set; }
        public DateTime Date { get; set; }
        public int Unitid { get; set; }
        public int MetalId { get; set; }
        /// <summary>
        /// The eight operator fields are int ids in fixed slots, two melting and six die, so a run
        /// with more operators needs new properties.
        /// </summary>
        public int Meltingoperatorone { get; set; }
        public int Meltingoperatortwo { get; set; }
        public int Dieoperatorone { get; set; }
        public int Dieoperatortwo { get; set; }
        public int Dieoperatorthree { get; set; }

        public int Dieoperatorfour { get; set; }
        public int Dieoperatorfive { get; set; }

        public int Dieoperatorsix { get; set; }

        public string? Opreading { get; set; }
        public string? Clreading { get; set; }
        public string? FcStarttime { get; set; }
        public string? FcFinishtime { get; set; }
        public string? PowerAverage { get; set; }
        public string? DrossWeight { get; set; }
        public string? InwardRiserWeight { get; set; }
        public string? InwardTurningWeight { get; set; }
        public string? InwardRejectionWeight { get; set; }

        /// <summary>
        /// UnitName, Metal_Name and the Meltion and Dieope strings are text carried alongside the
        /// int ids above; nothing here keeps them in step with those ids.
        /// </summary>
        public string? UnitName { get; set; }

        public string? Metal_Name { get; set; }

        public string? Meltionone{ get; set; }
        public string? MeltionTwo{ get; set; }
        public string? Dieopeone { get; set; }
        public string? Dieopetwo{ get; set; }
        public string? Dieopethree{ get; set; }
    }
}
