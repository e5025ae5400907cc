/*
 * Wraps the rejection-entry procedures. Two writes pass a dated row plus a MainId to Exec. Four
 * reads go through Query: three are keyed by Rejection_Id and return RejectionEntry, and one is
 * keyed by Mainid and returns RejactionentryOne. The three RejectionEntry reads differ only in the
 * procedure they name.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class RejectionEntryDbContext : ProcedureDbContext
    {
        public RejectionEntryDbContext()
        {
            // Disables Entity Framework's database initializer for this context type, so no
            // database creation or model check happens when the context is built.
            Database.SetInitializer<RejectionEntryDbContext>(null);
        }

        /// <summary>
        /// Status is the fifth value here, right after Remarks, but the edit call sends it near the
        /// end. Each list is positional, so the argument order of one call cannot be copied into
        /// the other.
        /// </summary>
        public virtual int RejectionEntry_AddNew(DateTime Date, string UnitName, string ProcessName, string Remarks, string Status, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, int MainId, ref string errorDesc)
        {
            return Exec("Sp_RejectionEntry_AddNew", ref errorDesc, Date, UnitName, ProcessName, Remarks, Status, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, MainId);
        }

        public virtual int RejectionEntry_Edit(int Rejection_Id, DateTime Date, string UnitName, string ProcessName, string Remarks, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, string Status, int MainId, ref string errorDesc)
        {
            // Rejection_Id is prepended, and MainId stays last in both writes.
            return Exec("Sp_RejectionEntry_Edit", ref errorDesc, Rejection_Id, Date, UnitName, ProcessName, Remarks, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, Status, MainId);
        }

        public virtual List<RejectionEntry> RejectionEntry_GetAll(int Rejection_Id)
        {
            return Query<RejectionEntry>("Sp_RejectionEntry_GetAll", Rejection_Id);
        }

        public virtual List<RejectionEntry> RejectionEntryget_GetAll(int Rejection_Id)
        {
            return Query<RejectionEntry>("Sp_RejectionEntryget_GetAll", Rejection_Id);
        }

        /// <summary>
        /// Returns RejactionentryOne rows, a different row type from the other three reads, and
        /// takes Mainid instead of Rejection_Id.
        /// </summary>
        public virtual List<RejactionentryOne> RejectionEntryMainid_GetAll(int Mainid)
        {
            return Query<RejactionentryOne>("Sp_RejectionEntryMainid_GetAll", Mainid);
        }

        public virtual List<RejectionEntry> Sp_RejectionEntrysingle_GetAll(int Rejection_Id)
        {
            return Query<RejectionEntry>("Sp_RejectionEntrysingle_GetAll", Rejection_Id);
        }
    }
}
