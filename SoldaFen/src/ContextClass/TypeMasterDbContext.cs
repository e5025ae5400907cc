/*
 * Wraps the type-master procedures: two Exec-based writes and one Query-based read of TypeMaster
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class TypeMasterDbContext : ProcedureDbContext
    {
        public TypeMasterDbContext()
        {
            // Null initializer, so Entity Framework does not create or check the database for this
            // context.
            Database.SetInitializer<TypeMasterDbContext>(null);
        }

        public virtual int TypeMaster_AddNew(string TypeName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_TypeMaster_AddNew", ref errorDesc, TypeName, IsActive, UserID, FinalYear, Status);
        }

        public virtual int TypeMaster_Edit(int Type_ID, string TypeName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_TypeMaster_Edit", ref errorDesc, Type_ID, TypeName, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<TypeMaster> TypeMaster_GetAll(int Type_ID, string IsActive)
        {
            // Unlike the other master reads, this one also sends IsActive after the id, so both
            // values reach the procedure.
            return Query<TypeMaster>("Sp_TypeMaster_GetAll", Type_ID, IsActive);
        }
    }
}
