/*
 * Wraps the stage-of-process procedures. Add and edit push positional values and a by-reference
 * error text through Exec. The read maps rows to StageProcessMaster through Query.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class StageProcessMasterDbContext : ProcedureDbContext
    {
        public StageProcessMasterDbContext()
        {
            // Turning off the Entity Framework initializer for this type means constructing the
            // context never creates or validates the database.
            Database.SetInitializer<StageProcessMasterDbContext>(null);
        }

        public virtual int StageProcessMaster_AddNew(string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_StageProcessMaster_AddNew", ref errorDesc, NameOfProcess, IsActive, UserID, FinalYear, Status);
        }

        public virtual int StageProcessMaster_Edit(int StageProcess_ID, string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // StageProcess_ID comes first; NameOfProcess, IsActive, UserID, FinalYear and Status
            // follow in the same order as the add.
            return Exec("Sp_StageProcessMaster_Edit", ref errorDesc, StageProcess_ID, NameOfProcess, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<StageProcessMaster> StageProcessMaster_GetAll(int StageProcess_ID)
        {
            return Query<StageProcessMaster>("Sp_StageProcessMaster_GetAll", StageProcess_ID);
        }
    }
}
