/*
 * Exposes the rejection-reason procedures. Add and edit send their values positionally to Exec
 * along with a by-reference error text. The read returns REJECTIONREASON rows through Query.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class REJECTIONREASONDbContext : ProcedureDbContext
    {
        public REJECTIONREASONDbContext()
        {
            // A null initializer stops Entity Framework from creating or checking the database for
            // this context type.
            Database.SetInitializer<REJECTIONREASONDbContext>(null);
        }

        /// <summary>
        /// No user id is sent here. Status comes before FinalYear, the reverse of the UserID,
        /// FinalYear, Status order used by the other master contexts.
        /// </summary>
        public virtual int REJECTIONREASON_AddNew(string ReasonName, string IsActive, string Status, string FinalYear, ref string errorDesc)
        {
            return Exec("Sp_REJECTIONREASON_AddNew", ref errorDesc, ReasonName, IsActive, Status, FinalYear);
        }

        public virtual int REJECTIONREASON_Edit(int RejectionReasionId, string ReasonName, string IsActive, string Status, string FinalYear, ref string errorDesc)
        {
            return Exec("Sp_REJECTIONREASON_Edit", ref errorDesc, RejectionReasionId, ReasonName, IsActive, Status, FinalYear);
        }

        public virtual List<REJECTIONREASON> REJECTIONREASON_GetAll(int RejectionReasionId)
        {
            return Query<REJECTIONREASON>("Sp_REJECTIONREASON_GetAll", RejectionReasionId);
        }
    }
}
