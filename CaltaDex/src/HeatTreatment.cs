/*
 * Heat-treatment log entry keyed by HeatId. Apart from the key, Metaltype and Date, every field is
 * free text with no validation attributes, so times, hours, piece counts and weights are neither
 * parsed nor checked here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class HeatTreatment
    {
        [Key]
        public int HeatId { get; set; }

        public string DocNo { get; set; }

        public int Metaltype { get; set; }

        public DateTime Date { get; set; }

        public string DrawingNo { get; set; }

        public string Noofpcs { get; set; }

        public string wtg { get; set; }
        
        public string Typeofcycle { get; set; }

        public string Tempsetting { get; set; }

        public string Sokinghour { get; set; }

        public string SokingMinutes { get; set; }

        public string Startcycle { get; set; }

        public string Finishcycle { get; set; }

        /// <summary>
        /// TotalHours is stored separately from Startcycle and Finishcycle, and nothing in this
        /// class computes it or checks it against them.
        /// </summary>
        public string TotalHours { get; set; }

        public string Quenchingtypeof { get; set; }
                
        public string Remarks { get; set; }


        public string Metal_Name { get; set; }

        
    }
}
