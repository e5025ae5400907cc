using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class OtherMetalIssueDbContext : ProcedureDbContext
    {
        public OtherMetalIssueDbContext()
        {
            Database.SetInitializer<OtherMetalIssueDbContext>(null);
        }

        public virtual int OtherMetalIssue_AddNew(DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // The lower-case date parameter is the first bound value, @p0; Qty stays a string and
            // is not checked here.
            return Exec("Sp_OtherMetalIssue_AddNew", ref errorDesc, date, NameOfProcess, UnitName, Item, Qty, Remarks, IsActive, UserID, FinalYear, Status);
        }

        public virtual int OtherMetalIssue_Edit(int MetalIssueId, DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // MetalIssueId is @p0, which shifts every other value by one.
            return Exec("Sp_OtherMetalIssue_Edit", ref errorDesc, MetalIssueId, date, NameOfProcess, UnitName, Item, Qty, Remarks, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<OtherMetalIssue> OtherMetalIssue_GetAll(int MetalIssueId)
        {
            // Errors here propagate as exceptions, because Query has no transaction or catch.
            return Query<OtherMetalIssue>("Sp_OtherMetalIssue_GetAll", MetalIssueId);
        }
    }
}
