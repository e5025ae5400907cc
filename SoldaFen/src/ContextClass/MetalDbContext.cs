using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class MetalDbContext : ProcedureDbContext
    {
        public MetalDbContext()
        {
            Database.SetInitializer<MetalDbContext>(null);
        }

        public virtual int MetalMaster_AddNew(string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_MetalMaster_AddNew", ref errorDesc, Metal_Name, IsActive, UserID, FinalYear, Status);
        }

        public virtual int MetalMaster_Edit(int Metal_ID, string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Metal_ID is bound as @p0, ahead of the same five values that AddNew sends.
            return Exec("Sp_MetalMaster_Edit", ref errorDesc, Metal_ID, Metal_Name, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<MetalMaster> MetalMaster_GetAll(int Metal_ID)
        {
            return Query<MetalMaster>("Sp_MetalMaster_GetAll", Metal_ID);
        }
    }
}
