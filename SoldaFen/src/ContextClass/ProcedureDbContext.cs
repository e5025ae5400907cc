using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Base of the contexts that reach the LORVENEX database only through stored procedures: every
    /// write runs inside its own transaction with the same rules as DisposalEntryDbContext, and
    /// reports failures through errorDesc instead of throwing.
    /// </summary>
    public abstract class ProcedureDbContext : DbContext
    {
        protected ProcedureDbContext()
        {
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Turns a negative procedure return code into text by calling spErrors_GetErrorDesc.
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
        /// Runs one procedure in its own transaction; see Transaction for the result.
        /// </summary>
        protected int Exec(string procedure, ref string errorDesc, params object[] values)
        {
            return Transaction(() => Call(procedure, values), ref errorDesc);
        }

        /// <summary>
        /// Returns the result of work: zero or more is committed; a negative code is rolled back
        /// and looked up as text; any exception is rolled back and reported as -1 with its message.
        /// </summary>
        protected int Transaction(Func<int> work, ref string errorDesc)
        {
            errorDesc = "";
            var db = Database;
            using (var dbTran = db.BeginTransaction())
            {
                var retVal = 0;
                try
                {
                    retVal = work();

                    if (retVal >= 0)
                    {
                        dbTran.Commit();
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
        /// Runs Exec @ReturnValue = procedure @p0,@p1,... and returns the procedure's return code;
        /// a value made by OutId is passed as an out argument.
        /// </summary>
        protected int Call(string procedure, params object[] values)
        {
            var returnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            var parameters = Parameters(values);

            Database.ExecuteSqlCommand("Exec @ReturnValue = " + procedure + " " + Arguments(parameters), new object[] { returnValue }.Concat(parameters).ToArray());

            return Convert.ToInt32(returnValue.Value);
        }

        /// <summary>
        /// Writes each row with call after the header's code retVal, stopping at the first negative
        /// code; returns that code, or the header's and rows' counts added up.
        /// </summary>
        protected int Rows<T>(int retVal, IEnumerable<T> rows, Func<T, int> call)
        {
            foreach (var row in rows ?? new List<T>())
            {
                if (retVal < 0)
                {
                    break;
                }
                var rowVal = call(row);
                retVal = rowVal < 0 ? rowVal : retVal + rowVal;
            }
            return retVal;
        }

        protected List<T> Query<T>(string procedure, params object[] values)
        {
            var parameters = Parameters(values);
            return Database.SqlQuery<T>(procedure + " " + Arguments(parameters), parameters).ToList();
        }

        /// <summary>
        /// An output parameter for the new id that a procedure hands back.
        /// </summary>
        protected static SqlParameter OutId()
        {
            var id = new SqlParameter("pId", SqlDbType.Int);
            id.Direction = ParameterDirection.Output;
            return id;
        }

        protected static int IdOf(SqlParameter id)
        {
            return id.Value == null || id.Value == DBNull.Value ? 0 : Convert.ToInt32(id.Value);
        }

        // Values become @p0, @p1, ...; a null value is sent as DBNull, since SqlClient does not send
        // a parameter whose value is plain null.
        static SqlParameter[] Parameters(object[] values)
        {
            return values.Select((value, i) =>
            {
                var parameter = value as SqlParameter ?? new SqlParameter("p", value ?? DBNull.Value);
                parameter.ParameterName = "p" + i;
                return parameter;
            }).ToArray();
        }

        static string Arguments(SqlParameter[] parameters)
        {
            return string.Join(",", parameters.Select(p => "@" + p.ParameterName + (p.Direction == ParameterDirection.Output ? " out" : "")));
        }
    }
}
