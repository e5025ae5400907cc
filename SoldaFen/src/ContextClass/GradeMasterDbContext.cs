using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class GradeMasterDbContext : ProcedureDbContext
    {
        public GradeMasterDbContext()
        {
            Database.SetInitializer<GradeMasterDbContext>(null);
        }

        public virtual int GradeMaster_AddNew(string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_GradeMaster_AddNew", ref errorDesc, Grade_Name, IsActive, UserID, FinalYear, Status);
        }

        public virtual int GradeMaster_Edit(int Grade_ID, string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Grade_ID leads so the procedure knows which row to change; the other values follow
            // AddNew's order.
            return Exec("Sp_GradeMaster_Edit", ref errorDesc, Grade_ID, Grade_Name, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<GradeMaster> GradeMaster_GetAll(int Grade_ID)
        {
            return Query<GradeMaster>("Sp_GradeMaster_GetAll", Grade_ID);
        }
    }
}
