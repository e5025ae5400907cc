/*
 * Holds a dated header with a unit id and its name.
 */
using System;

namespace CaltaDex
{
    public class FettlingProduction
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
    }
}
