/*
 * Adds, edits and lists despatch entries through three stored procedures. Each method is a single
 * Exec or Query call, and there are no child rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class DespatchEntryDbContext : ProcedureDbContext
    {
        public DespatchEntryDbContext()
        {
            // A null initializer turns off Entity Framework schema initialization for this context
            // type.
            Database.SetInitializer<DespatchEntryDbContext>(null);
        }

        public virtual int DespatchEntry_AddNew(string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Only the add takes CreatedDate, placed after Remarks. The edit omits it, so its
            // value list is one entry shorter after Remarks.
            return Exec("Sp_DespatchEntry_AddNew", ref errorDesc, UnitName, date, itemName, qty, VendorName, Remarks, CreatedDate, IsActive, UserID, FinalYear, Status);
        }

        public virtual int DespatchEntry_Edit(int DespatchId, string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // DespatchId leads as the key for the edit.
            return Exec("Sp_DespatchEntry_Edit", ref errorDesc, DespatchId, UnitName, date, itemName, qty, VendorName, Remarks, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<DespatchEntry> DespatchEntry_GetAll(int DespatchId)
        {
            return Query<DespatchEntry>("Sp_DespatchEntry_GetAll", DespatchId);
        }
    }
}
