/*
 * Adds, edits and lists drawing item master rows through stored procedures, with the same
 * transaction-and-return-code flow as the disposal entry context. The write methods commit when
 * the procedure's RETURN value is zero or more. Otherwise they roll back and turn the negative
 * code into text with GetErrorDescription; exceptions yield -1 and their message. No DbSet or
 * entity mapping is declared here, so all data access goes through the explicit procedure calls.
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
    public class DrawingItemMasterDbContext : DbContext
    {
        public DrawingItemMasterDbContext() : base()
        {
            Database.SetInitializer<DrawingItemMasterDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Reads the text for an error code from spErrors_GetErrorDesc through a 200-character
        /// output parameter; the write methods call it only after a rollback, outside any
        /// transaction.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter errorNo = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter errorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            errorDesc.Direction = ParameterDirection.Output;
            errorDesc.Value = "";

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", errorNo, errorDesc);

            ErrorDesc = Convert.ToString(errorDesc.Value);
        }

        /// <summary>
        /// MachineTime and ClampintTime are passed through as strings without any parsing here,
        /// while the three ids go as ints.
        /// </summary>
        public virtual int DrawingItemMaster_AddNew(int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            errorDesc = "";
            DbContextTransaction dbTran = null;
            var returnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            var pItemId = new SqlParameter("pItemId", ItemId);
            var pMachinMasterId = new SqlParameter("pMachinMasterId", MachinMasterId);
            var pStageProcessId = new SqlParameter("pStageProcessId", StageProcessId);
            var pMachineTime = new SqlParameter("pMachineTime", MachineTime);
            var pClampintTime = new SqlParameter("pClampintTime", ClampintTime);


            var db = Database;
            // Disposing the transaction at the end of the using block rolls back work not yet
            // committed, including when an exception escapes.
            using (dbTran = db.BeginTransaction())
            {
                var retVal = 0;
                try
                {
                    db.ExecuteSqlCommand("Exec @ReturnValue = Sp_DrawingItemMaster_AddNew  @pItemId,@pMachinMasterId,@pStageProcessId,@pMachineTime,@pClampintTime", returnValue, pItemId, pMachinMasterId, pStageProcessId, pMachineTime, pClampintTime);

                    // The RETURN value decides the outcome: 0 or more commits and is returned as
                    // is, so 12 gives 12; a negative value such as -2 rolls back and returns -2
                    // with its description.
                    retVal = Convert.ToInt32(returnValue.Value);

                    if (retVal >= 0)
                    {
                        dbTran.Commit();
                        // Runs outside the transaction; an exception here yields -1 even though
                        // the commit has already happened.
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

        /// <summary>
        /// Mirrors DrawingItemMaster_AddNew, with Id naming the row to change as the first
        /// procedure argument.
        /// </summary>
        public virtual int DrawingItemMaster_Edit(int Id, int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            errorDesc = "";
            DbContextTransaction dbTran = null;
            var returnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            var pId = new SqlParameter("pId", Id);
            var pItemId = new SqlParameter("pItemId", ItemId);
            var pMachinMasterId = new SqlParameter("pMachinMasterId", MachinMasterId);
            var pStageProcessId = new SqlParameter("pStageProcessId", StageProcessId);
            var pMachineTime = new SqlParameter("pMachineTime", MachineTime);
            var pClampintTime = new SqlParameter("pClampintTime", ClampintTime);


            var db = Database;
            using (dbTran = db.BeginTransaction())
            {
                var retVal = 0;
                try
                {
                    // The placeholders are positional in the Exec text, so their order must match
                    // the procedure's parameter list.
                    db.ExecuteSqlCommand("Exec @ReturnValue = Sp_DrawingItemMaster_Edit @pId,@pItemId,@pMachinMasterId,@pStageProcessId,@pMachineTime,@pClampintTime", returnValue, pId, pItemId, pMachinMasterId, pStageProcessId, pMachineTime, pClampintTime);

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

        public virtual List<DrawingItemMaster> DrawingItemMaster_GetAll(int Id)
        {
            var pId = new SqlParameter("pId", Id);
            // Rows come back mapped to DrawingItemMaster by column name; no rows give an empty
            // list.
            return Database.SqlQuery<DrawingItemMaster>("Sp_DrawingItemMaster_GetAll @pId", pId).ToList();
        }

    }
}
