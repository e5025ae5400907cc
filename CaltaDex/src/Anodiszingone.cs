/*
 * Holds one line under an Anodiszing header, keyed by Anodiszingidone and grouped by Anodiszingid;
 * times, temperature, counts and thickness are plain strings, so no number format or range is
 * checked here.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class Anodiszingone
    {

        [Key]
        public int Anodiszingidone { get; set; }

        public int Anodiszingid { get; set; }

        public string StartTime { get; set; }

        public string FinishTime { get; set; }

        public string Temp { get; set; }

        public string Qty { get; set; }

        public string WeightPerPices { get; set; }

        public string ThicknessMicron { get; set; }

        public string OkPices { get; set; }

        public string Rework { get; set; }

        public string Remark { get; set; }








    }
}
