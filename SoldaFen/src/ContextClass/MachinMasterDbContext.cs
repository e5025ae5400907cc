using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class MachinMasterDbContext : ProcedureDbContext
    {
        public MachinMasterDbContext()
        {
            Database.SetInitializer<MachinMasterDbContext>(null);
        }

        public virtual int MachinMaster_AddNew(int MachinTypeId, string MachinName, ref string errorDesc)
        {
            return Exec("Sp_MachinMaster_AddNew", ref errorDesc, MachinTypeId, MachinName);
        }

        public virtual int MachinMaster_Edit(int Id, int MachinTypeId, string MachinName, ref string errorDesc)
        {
            // Id comes first to pick the row. A write that fails returns a negative code with
            // errorDesc filled in, rather than throwing an exception.
            return Exec("Sp_MachinMaster_Edit", ref errorDesc, Id, MachinTypeId, MachinName);
        }

        public virtual List<MachinMaster> MachinMaster_GetAll(int Id)
        {
            return Query<MachinMaster>("Sp_MachinMaster_GetAll", Id);
        }
    }
}
