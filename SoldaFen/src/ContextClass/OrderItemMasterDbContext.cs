using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class OrderItemMasterDbContext : ProcedureDbContext
    {
        public OrderItemMasterDbContext()
        {
            Database.SetInitializer<OrderItemMasterDbContext>(null);
        }

        public virtual int OrderItemMaster_AddNew(string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, string Column1, ref string errorDesc)
        {
            // Column1 goes last and is sent only on add. Edit puts Item_ID in front and stops at
            // MetalGrade, so both calls pass eighteen values.
            return Exec("Sp_OrderItemMaster_AddNew", ref errorDesc, LORVENEXNo, Item, Spacification, CastWeight, FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded, BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight, MetalGrade, Column1);
        }

        public virtual int OrderItemMaster_Edit(int Item_ID, string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, ref string errorDesc)
        {
            return Exec("Sp_OrderItemMaster_Edit", ref errorDesc, Item_ID, LORVENEXNo, Item, Spacification, CastWeight, FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded, BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight, MetalGrade);
        }

        public virtual List<OrderItemMaster> OrderItemMaster_GetAll(int Item_ID, string LORVENEXNo)
        {
            // Filters by Item_ID and then LORVENEXNo; a null LORVENEXNo is sent as DBNull.
            return Query<OrderItemMaster>("Sp_OrderItemMaster_GetAll", Item_ID, LORVENEXNo);
        }
    }
}
