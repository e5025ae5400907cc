/*
 * Stores FettlingProduction headers and their item rows through stored procedures. The header add
 * returns its id through FettlingProductionId, which the row add takes as its first argument.
 * Edits key on Id, and two list methods read headers and rows. The row carries typed values: an
 * int quantity and decimal actual and standard weights.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class FettlingProductionDbContext : ProcedureDbContext
    {
        public FettlingProductionDbContext()
        {
            // A null initializer means Entity Framework never initializes the schema for this
            // context type.
            Database.SetInitializer<FettlingProductionDbContext>(null);
        }

        public virtual int FettlingProduction_AddNew(DateTime Date, string UnitId, ref int FettlingProductionId, ref string errorDesc)
        {
            var id = OutId();
            // UnitId is a string here, and the output holder is the last argument.
            var retVal = Exec("Sp_FettlingProduction_AddNew", ref errorDesc, Date, UnitId, id);
            // The id is copied out after Exec, whatever retVal is.
            FettlingProductionId = IdOf(id);
            return retVal;
        }

        public virtual int FettlingProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            return Exec("Sp_FettlingProduction_Edit", ref errorDesc, Id, Date, UnitId);
        }

        public virtual int FettlingProductionone_AddNew(int FettlingProductionId, string VendorId, string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            // VendorId and itemId are strings, while Quantity and the two weights keep their
            // numeric types.
            return Exec("Sp_FettlingProductionone_AddNew", ref errorDesc, FettlingProductionId, VendorId, itemId, Quantity, ActualWeight, StdWeight, PoNumber);
        }

        public virtual int FettlingProductionone_Edit(int Id, string VendorId, string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            return Exec("Sp_FettlingProductionone_Edit", ref errorDesc, Id, VendorId, itemId, Quantity, ActualWeight, StdWeight, PoNumber);
        }

        public virtual List<FettlingProduction> FettlingProduction_GetAll(int Id)
        {
            return Query<FettlingProduction>("Sp_FettlingProduction_GetAll", Id);
        }

        public virtual List<FettlingProductionOne> FettlingProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            // Id and ShortMachineProductionId go to the procedure in this order.
            return Query<FettlingProductionOne>("Sp_FettlingProductionOne_GetAll", Id, ShortMachineProductionId);
        }
    }
}
