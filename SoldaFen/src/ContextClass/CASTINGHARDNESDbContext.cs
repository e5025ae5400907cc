/*
 * Stores a CASTINGHARDNES sheet as a header written by one procedure plus item rows written by
 * another. The add and edit methods run the header call and then the list items inside a single
 * Transaction call, so they share one scope and one error text. The add method threads the header
 * id produced by the first call into each item row. Single items can also be added or edited on
 * their own through Exec, and two list methods read headers and items back.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class CASTINGHARDNESDbContext : ProcedureDbContext
    {
        public CASTINGHARDNESDbContext()
        {
            Database.SetInitializer<CASTINGHARDNESDbContext>(null);
        }

        public virtual int CASTINGHARDNES_AddNew(string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, ref int Casting_Id, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            var id = OutId();
            var retVal = Transaction(() =>
            {
                // Call must come before Rows, because the item lambda reads IdOf(id) as each item
                // is written, and that is after this header procedure has run.
                var rows = Call("Sp_CASTINGHARDNES_AddNew", Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status, id);
                // Rows receives the header's result as its starting value along with the list, and
                // its return value becomes what Transaction and then the method hand back.
                return Rows(rows, ListCASTINGHARDNESItems, r => ItemRow(IdOf(id), r));
            }, ref errorDesc);
            // The header id is read again outside the lambda so the caller gets it, whatever
            // Transaction returned.
            Casting_Id = IdOf(id);
            return retVal;
        }

        public virtual int CASTINGHARDNES_Edit(int Casting_Id, string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            // Edit already knows the header id, so each item uses Casting_Id directly. Items go
            // through the add procedure via ItemRow, the same as in CASTINGHARDNES_AddNew, not
            // through the item edit procedure.
            return Transaction(() => Rows(Call("Sp_CASTINGHARDNES_Edit", Casting_Id, Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status), ListCASTINGHARDNESItems, r => ItemRow(Casting_Id, r)), ref errorDesc);
        }

        public virtual List<CASTINGHARDNES> CASTINGHARDNES_GetAll(int Casting_Id)
        {
            return Query<CASTINGHARDNES>("Sp_CASTINGHARDNES_GetAll", Casting_Id);
        }

        public virtual List<CASTINGHARDNESItems> CASTINGHARDNESItems_GetAll(int CastingHardnessItem_ID, int Casting_Id)
        {
            return Query<CASTINGHARDNESItems>("Sp_CASTINGHARDNESItems_GetAll", CastingHardnessItem_ID, Casting_Id);
        }

        public virtual int CASTINGHARDNESItem_AddNew(int Casting_Id, string Item, string ProductionDate, string TotalProductionpcs, string RequiredHardness, string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4, string Sample5, string Sample6, ref string errorDesc)
        {
            // This standalone path uses Exec and its own error text, so the item is written
            // outside any Transaction.
            return Exec("Sp_CASTINGHARDNESItem_AddNew", ref errorDesc, Casting_Id, Item, ProductionDate, TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo, Sample1, Sample2, Sample3, Sample4, Sample5, Sample6);
        }

        public virtual int CASTINGHARDNESItem_edit(int CastingHardnessItem_ID, string Item, string ProductionDate, string TotalProductionpcs, string RequiredHardness, string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4, string Sample5, string Sample6, string Remarks, ref string errorDesc)
        {
            // Unlike the add, the item edit also sends Remarks, as the last value.
            return Exec("Sp_CASTINGHARDNESItem_edit", ref errorDesc, CastingHardnessItem_ID, Item, ProductionDate, TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo, Sample1, Sample2, Sample3, Sample4, Sample5, Sample6, Remarks);
        }

        /// <summary>
        /// Writes one item through the add procedure with Call, with no error text and no Remarks,
        /// so it can run inside a Transaction lambda. CASTINGHARDNESItem_AddNew reaches the same
        /// procedure through Exec instead.
        /// </summary>
        int ItemRow(int Casting_Id, CASTINGHARDNESItems r)
        {
            return Call("Sp_CASTINGHARDNESItem_AddNew", Casting_Id, r.Item, r.ProductionDate, r.TotalProductionpcs, r.RequiredHardness, r.AvgCheckPoint, r.HeatNo, r.Sample1, r.Sample2, r.Sample3, r.Sample4, r.Sample5, r.Sample6);
        }
    }
}
