/*
 * Production header holding an Id, a date and a unit; UnitId is a string, and no property carries
 * [Key].
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class ShortMachineProduction
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public string UnitId { get; set; }

        public string UnitName { get; set; }

    }
}
