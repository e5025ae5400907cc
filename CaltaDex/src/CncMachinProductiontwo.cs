/*
 * Holds a tool and insert line, keyed by CncId2, that attaches to a CncMachinProduction header
 * through CncId.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CncMachinProductiontwo
    {
        [Key]
        public int CncId2 { get; set; }



        public string ToolType { get; set; }

        public string InsertCorner { get; set; }

        public string Inserts { get; set; }



        public string  Make { get; set; }


        public string  Reason { get; set; }

        public int  CncId { get; set; }






    }
}
