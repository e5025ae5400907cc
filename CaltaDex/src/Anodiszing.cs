/*
 * Holds one dated header row keyed by Anodiszingid, with an int Metaltype and string fields for
 * Aluwire, Titaniumbolts, the chemicals, the chilling plant start time and the energy readings;
 * Anodiszingone rows carry the same Anodiszingid so they can be grouped under it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public  class Anodiszing
    {
        [Key]
        public int Anodiszingid { get; set; }


        public int  Metaltype {  get; set; }

        public DateTime Date { get; set; }


        public string Aluwire { get; set; }

        public string Titaniumbolts { get; set; }

        public string Dmwater { get; set; }

        public string    SulphuricAcid { get; set; }

        public string Nitricacid { get; set; }

        public string CausticSoda { get; set; }


        public string Starttimeofchillingplant { get; set; }

        public string StartEnergyreading { get; set; }

        public string CloseEnergyreading { get; set; }






    }
}
