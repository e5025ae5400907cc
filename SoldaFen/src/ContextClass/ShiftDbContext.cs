using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Wraps the shift master procedures.
    /// </summary>
    public class ShiftDbContext : ProcedureDbContext
    {
        public ShiftDbContext()
        {
            // A null initializer stops Entity Framework from creating or changing the schema for
            // this context.
            Database.SetInitializer<ShiftDbContext>(null);
        }

        /// <summary>
        /// ShiftHours is a string passed through unparsed, with no range check here.
        /// </summary>
        public virtual int ShiftMaster_AddNew(string ShiftName, string ShiftHours, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_ShiftMaster_AddNew", ref errorDesc, ShiftName, ShiftHours, IsActive, UserID, FinalYear, Status);
        }

        public virtual int ShiftMaster_Edit(int Shift_ID, string ShiftName, string ShiftHours, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_ShiftMaster_Edit", ref errorDesc, Shift_ID, ShiftName, ShiftHours, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<ShiftMaster> ShiftMaster_GetAll(int Shift_ID)
        {
            return Query<ShiftMaster>("Sp_ShiftMaster_GetAll", Shift_ID);
        }
    }
}
