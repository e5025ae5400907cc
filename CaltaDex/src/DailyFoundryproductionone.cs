/*
 * Holds one heat line under a DailyFoundryproduction header through FpId, keyed by FqId1, with an
 * int MetalgradId and with weights, times, additive amounts and rejection details stored as
 * nullable strings.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class DailyFoundryproductionone
    {
        [Key]
        public int FqId1 { get; set; }
        public int FpId { get; set; }

        public string? HeatNo { get; set; }
        /// <summary>
        /// MetalgradId is an int id, while Grade_Name at the end carries text beside it; nothing
        /// here derives one from the other.
        /// </summary>
        public int MetalgradId { get; set; }
        public string ?AlloyIngotWeight { get; set; }
        public string? AlloyIngotPcs { get; set; }
        public string? RejectionWeight { get; set; }
        public string? ReasonForRejection { get; set; }
        public string? RiserWeight { get; set; }
        public string? TurningWeight { get; set; }
        public string? PouringEndTime { get; set; }
        public string? MetalTemp { get; set; }
        public string? AtbrenorFive { get; set; }
        public string? AsrtenNoofPc { get; set; }
        public string? Magnesium { get; set; }
        public string? N2DeGassingTime { get; set; }
        public string? Gr530 { get; set; }
        public string? CoverAlFlux { get; set; }
        public string? RejectionNo { get; set; }
        public string? Atb { get; set; }
        public string? Atbqty { get; set; }
        public string? Grade_Name { get; set; }




    }
}
