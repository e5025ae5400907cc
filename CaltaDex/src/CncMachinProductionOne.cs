/*
 * Holds one timed operation line under a CncMachinProduction header through CncId, with cycle
 * times, target and actual quantities, meter readings and five pairs of required and actual
 * dimensions.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class CncMachinProductionOne
    {

        [Key]
        public int CncId1 { get; set; }



        public string TimeFromTo { get; set; }

        public int DrawingNo { get; set; }  

        public string  OperatorName { get; set; }


        public int JobTitle { get; set; }

        public string? CycleTimeMachin { get; set; }

        public string? CycleTimeClamp { get; set; }

        public string? TotalTime { get; set; }

        public string? QuantityTarget { get; set; }

        public string? QuantityActual { get; set; }

        public string? Remarks { get; set; }

        public string? ReadingOpening { get; set; }

        public string? ReadingClosing { get; set; }

        public string? TotalReading { get; set; }

        /// <summary>
        /// Each of the ten dimension strings starts as "0", so an instance whose dimensions are
        /// never assigned keeps "0" rather than null; RequiredDimensions pairs with
        /// ActualDimensions, RequiredDimensionstwo with ActualDimensionstwo, and so on up to five.
        /// </summary>
        public string RequiredDimensions { get; set; } = "0";
        public string RequiredDimensionstwo { get; set; } = "0";
        public string RequiredDimensionsthree { get; set; } = "0";
        public string RequiredDimensionsfour { get; set; } = "0";
        public string RequiredDimensionsfive { get; set; } = "0";
        public string ActualDimensions { get; set; } = "0";
        public string ActualDimensionstwo { get; set; } = "0";
        public string ActualDimensionsthree { get; set; } = "0";
        public string ActualDimensionsfour { get; set; } = "0";
        public string ActualDimensionsfive { get; set; } = "0";




        /// <summary>
        /// CncId is the header's key, not this row's; CncId1 is the key of this row.
        /// </summary>
        public int CncId { get; set; }

        public string DesignName { get; set; }
        public string TimeFromEnd { get; set; }

        public string NameOfProcess { get; set; }

        public string CycleTotalTime { get; set; }





    }
}
