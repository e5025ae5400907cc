/*
 * Wraps the production-unit stored procedures. The add and edit calls hand their values and a
 * by-reference error text to Exec and return its int. The read maps rows to ProductionUnitMaster
 * through Query.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class ProductionUnitDbcontext : ProcedureDbContext
    {
        public ProductionUnitDbcontext()
        {
            // Passing null turns off Entity Framework's database initializer for this context
            // type, so creating the context never tries to create or check the database.
            Database.SetInitializer<ProductionUnitDbcontext>(null);
        }

        public virtual int ProductionUnitMaster_AddNew(string UnitName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_ProductionUnitMaster_AddNew", ref errorDesc, UnitName, IsActive, UserID, FinalYear, Status);
        }

        /// <summary>
        /// ProductionId leads the positional list. The remaining values keep the same order as in
        /// ProductionUnitMaster_AddNew.
        /// </summary>
        public virtual int UnitMaster_Edit(int ProductionId, string UnitName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_UnitMaster_Edit", ref errorDesc, ProductionId, UnitName, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<ProductionUnitMaster> ProductionUnitMaster_GetAll(int ProductionId)
        {
            return Query<ProductionUnitMaster>("Sp_ProductionUnitMaster_GetAll", ProductionId);
        }
    }
}
