/*
 * Holds one dated header per machine and metal type, keyed by CncId; CncMachinProductionOne and
 * CncMachinProductiontwo rows carry the same CncId so they attach beneath it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CncMachinProduction
    {

        [Key]
        public int CncId { get; set; }


        public string? DocNo { get; set; }


        public int MetalType { get; set; }

        public DateTime Date { get; set; }

        public int Shiftday { get; set; }


        public int ShiftNight { get; set; }


        public string?  MachineNo { get; set; }

        public string?  MateriylType { get; set; }


        public string dayshift { get; set; }
        public string neightshift { get; set; }

        public int MachinMasterId { get; set; }
        public string? MachinName { get; set; }
    }
}
