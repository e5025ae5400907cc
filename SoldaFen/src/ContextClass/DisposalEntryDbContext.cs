/*
 * Records and edits disposal entries by calling stored procedures inside an explicit transaction,
 * and reads them back through a query procedure. AddNew and Edit follow one pattern: they build
 * the parameters, run the procedure and capture its RETURN value. They commit on zero or more;
 * otherwise they roll back and fetch a message for the negative code through GetErrorDescription.
 * The caller gets that code, or -1 with the exception text in errorDesc when anything throws.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class DisposalEntryDbContext : DbContext
    {
        public DisposalEntryDbContext() : base()
        {
            Database.SetInitializer<DisposalEntryDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }



        public DbSet<DisposalEntry> DisposalEntries { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DisposalEntry>().MapToStoredProcedures();
        }

        /// <summary>
        /// Looks up the text for an error number through the output parameter of
        /// spErrors_GetErrorDesc; the declared size of 200 caps how much text comes back.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter errorNo = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter errorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            errorDesc.Direction = ParameterDirection.Output;
            errorDesc.Value = "";

            // The out keyword in the command text is what makes SQL Server write the description
            // back into the errorDesc parameter.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", errorNo, errorDesc);

            ErrorDesc = Convert.ToString(errorDesc.Value);
        }



        public virtual int DisposalEntry_AddNew(string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            DbContextTransaction dbTran = null;
            // The procedure's RETURN value lands here through the "Exec @ReturnValue =" form; it
            // is only read back, never sent in.
            var returnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;

            // The names omit the @ prefix but still bind to the @-prefixed placeholders in the
            // command text; a null string argument leaves its parameter unsent instead of passing
            // NULL.
            var pUnitName = new SqlParameter("pUnitName", UnitName);
            var pdate = new SqlParameter("pdate", date);
            var pitem = new SqlParameter("pitem", item);
            var pQty = new SqlParameter("pQty", Qty);
            var pWeight = new SqlParameter("pWeight", Weight);
            var pRemarks = new SqlParameter("pRemarks", Remarks);
            var pCreatedDate = new SqlParameter("pCreatedDate", CreatedDate);
            var pIsActive = new SqlParameter("pIsActive", IsActive);
            var pUserID = new SqlParameter("pUserID", UserID);
            var pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            var pStatus = new SqlParameter("pStatus", Status);

            var db = Database;
            // BeginTransaction opens the connection; leaving the using block disposes the
            // transaction, which rolls back anything not yet committed.
            using (dbTran = db.BeginTransaction())
            {
                var retVal = 0;
                try
                {
                    // Parameters are bound by name, so their order in the argument list is free,
                    // but the placeholders in the text must follow the procedure's own parameter
                    // order.
                    db.ExecuteSqlCommand("Exec @ReturnValue = Sp_DisposalEntry_AddNew @pUnitName,@pdate,@pitem,@pQty,@pWeight,@pRemarks,@pCreatedDate,@pIsActive,@pUserID,@pFinalYear,@pStatus", returnValue, pUnitName, pdate, pitem, pQty, pWeight, pRemarks, pCreatedDate, pIsActive, pUserID, pFinalYear, pStatus);

                    retVal = Convert.ToInt32(returnValue.Value);

                    // Zero and positive codes count as success: a code of 5 commits and returns 5,
                    // while -3 rolls back and returns -3 along with its looked-up description.
                    if (retVal >= 0)
                    {
                        dbTran.Commit();
                        // SaveChanges runs after the commit and outside the transaction; if it
                        // throws, the catch returns -1 although the procedure's work is already
                        // committed.
                        SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        // The lookup runs after the rollback, so it is not part of the discarded
                        // work; if it throws, the catch skips the rollback because the transaction
                        // has already ended.
                        GetErrorDescription(retVal, ref errorDesc);
                    }
                }

                catch (Exception ex)
                {
                    // A transaction that the commit or the server has already ended cannot be rolled back.
                    if (dbTran.UnderlyingTransaction.Connection != null)
                    {
                        dbTran.Rollback();
                    }
                    retVal = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Same flow as DisposalEntry_AddNew, with DisposalId picking the entry to change and no
        /// created date passed.
        /// </summary>
        public virtual int DisposalEntry_Edit(int DisposalId, string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            DbContextTransaction dbTran = null;
            var returnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            var pDisposalId = new SqlParameter("pDisposalId", DisposalId);
            var pUnitName = new SqlParameter("pUnitName", UnitName);
            var pdate = new SqlParameter("pdate", date);
            var pitem = new SqlParameter("pitem", item);
            var pQty = new SqlParameter("pQty", Qty);
            var pWeight = new SqlParameter("pWeight", Weight);
            var pRemarks = new SqlParameter("pRemarks", Remarks);
            var pIsActive = new SqlParameter("pIsActive", IsActive);
            var pUserID = new SqlParameter("pUserID", UserID);
            var pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            var pStatus = new SqlParameter("pStatus", Status);

            var db = Database;
            using (dbTran = db.BeginTransaction())
            {
                var retVal = 0;
                try
                {
                    db.ExecuteSqlCommand("Exec @ReturnValue = Sp_DisposalEntry_Edit @pDisposalId,@pUnitName,@pdate,@pitem,@pQty,@pWeight,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus", returnValue, pDisposalId, pUnitName, pdate, pitem, pQty, pWeight, pRemarks, pIsActive, pUserID, pFinalYear, pStatus);

                    retVal = Convert.ToInt32(returnValue.Value);

                    if (retVal >= 0)
                    {
                        dbTran.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        GetErrorDescription(retVal, ref errorDesc);
                    }
                }

                catch (Exception ex)
                {
                    // A transaction that the commit or the server has already ended cannot be rolled back.
                    if (dbTran.UnderlyingTransaction.Connection != null)
                    {
                        dbTran.Rollback();
                    }
                    retVal = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retVal;
            }
        }

        public virtual List<DisposalEntry> DisposalEntry_GetAll(int DisposalId)
        {
            var pDisposalId = new SqlParameter("pDisposalId", DisposalId);
            // Returns each row the procedure yields for the given id, mapped to DisposalEntry by
            // column name, or an empty list.
            return Database.SqlQuery<DisposalEntry>("Sp_DisposalEntry_GetAll @pDisposalId", pDisposalId).ToList();
        }

    }
}
