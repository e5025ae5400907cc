using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class MachinTypeMasterDbContext : ProcedureDbContext
    {
        public MachinTypeMasterDbContext()
        {
            Database.SetInitializer<MachinTypeMasterDbContext>(null);
        }

        public virtual int MachinTypeMaster_AddNew(string MachineType, ref string errorDesc)
        {
            // The return code is the only result; the new row's id is not handed back.
            return Exec("Sp_MachinTypeMaster_AddNew", ref errorDesc, MachineType);
        }

        public virtual int MachinTypeMaster_Edit(int Id, string MachineType, ref string errorDesc)
        {
            return Exec("Sp_MachinTypeMaster_Edit", ref errorDesc, Id, MachineType);
        }

        public virtual List<MachinTypeMaster> MachinTypeMaster_GetAll(int Id)
        {
            // Id is passed as @p0, and the rows are mapped onto MachinTypeMaster by column name.
            return Query<MachinTypeMaster>("Sp_MachinTypeMaster_GetAll", Id);
        }
    }
}
