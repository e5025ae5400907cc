/*
 * Detail row of a melting plan that carries MaltingplanId; its key property is Maltingplanning1,
 * and the planned and produced quantities are ints that read 0 when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class MeltingPlanningone
    {
        [Key]
        public int Maltingplanning1 { get; set; }

        public string DrawingNo { get; set; }

        public int DieoperatorName { get; set; }

        public int Planqty { get; set; }

        public int Prodqty { get; set; }

        public int MaltingplanId { get; set; }

        public string Name { get; set; }
        
    }
}
