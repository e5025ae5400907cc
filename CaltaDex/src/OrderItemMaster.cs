/*
 * Order line keyed by Item_ID. Every quantity, weight, box count and shift count is stored as text
 * with no validation, and nothing here derives one from another, so BalanceForProduction and
 * TotalOredWeight hold whatever the writer stores.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class OrderItemMaster
    {
        [Key]
        public int Item_ID { get; set; }

        /// <summary>
        /// Links the line to OrderMaster.LORVENEXNo instead of Order_Id.
        /// </summary>
        public string LORVENEXNo { get; set; }

        public string Item { get; set; }

        public string Spacification { get; set; }

        public string CastWeight { get; set; }

        public string FinishedWeight { get; set; }

        /// <summary>
        /// Because OrderQty is text, validation accepts an empty or non-numeric quantity.
        /// </summary>
        public string OrderQty { get; set; }

        public string StockOnFloor { get; set; }

        public string BalanceForProduction { get; set; }

        public string NoofPattenrnsforplate { get; set; }

        public string NoOfBoxNeeded { get; set; }

        public string BoxPerin150KG { get; set; }

        public string NoOfBoxPerShift { get; set; }

        public string NoOfShiftForTotalOrder { get; set; }

        public string TotalNoOfShift12hours { get; set; }


        public string BoxWeight { get; set; }

        public string TotalOredWeight { get;set; }

        public string MetalGrade { get; set; }

        public string DesignName { get; set; }

        public string Column1 { get; set; }
        
    }
}
