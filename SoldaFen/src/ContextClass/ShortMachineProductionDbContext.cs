/*
 * Stores short-machine production as a dated header plus line rows, all through Exec or Query. The
 * header add returns the new header's id through a ref parameter. A caller can then pass that
 * value as ShortMachineProductionId when adding or reading line rows. Lines are edited by their
 * own Id and read by both their Id and the header id.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class ShortMachineProductionDbContext : ProcedureDbContext
    {
        public ShortMachineProductionDbContext()
        {
            // Null initializer: Entity Framework will not create or check the database for this
            // context type.
            Database.SetInitializer<ShortMachineProductionDbContext>(null);
        }

        public virtual int ShortMachineProduction_AddNew(DateTime Date, string UnitId, ref int FShortMachineProductionId, ref string errorDesc)
        {
            // OutId supplies a holder that goes to Exec as the last positional value, after Date
            // and UnitId.
            var id = OutId();
            var retVal = Exec("Sp_ShortMachineProduction_AddNew", ref errorDesc, Date, UnitId, id);
            // IdOf reads the holder only after Exec has returned. The caller's incoming
            // FShortMachineProductionId is never sent and is always overwritten here.
            FShortMachineProductionId = IdOf(id);
            // The return value is Exec's result, not the id; the id reaches the caller only
            // through the ref parameter.
            return retVal;
        }

        public virtual int ShortMachineProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            return Exec("Sp_ShortMachineProduction_Edit", ref errorDesc, Id, Date, UnitId);
        }

        public virtual int ShortMachineProductionone_AddNew(int ShortMachineProductionId, string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            // Quantity and both weights are passed as decimals, while the vendor, machine, item
            // and PO values are passed as strings.
            return Exec("Sp_ShortMachineProductionone_AddNew", ref errorDesc, ShortMachineProductionId, VendorId, MachineNo, itemId, Quantity, ActualWeight, StdWeight, PoNumber);
        }

        public virtual int ShortMachineProductionone_Edit(int Id, string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            return Exec("Sp_ShortMachineProductionone_Edit", ref errorDesc, Id, VendorId, MachineNo, itemId, Quantity, ActualWeight, StdWeight, PoNumber);
        }

        public virtual List<ShortMachineProduction> ShortMachineProduction_GetAll(int Id)
        {
            return Query<ShortMachineProduction>("Sp_ShortMachineProduction_GetAll", Id);
        }

        public virtual List<ShortMachineProductionOne> ShortMachineProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            return Query<ShortMachineProductionOne>("Sp_ShortMachineProductionOne_GetAll", Id, ShortMachineProductionId);
        }
    }
}
