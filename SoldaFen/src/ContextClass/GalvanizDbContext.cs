/*
 * Wraps the galvanizing procedures: a header record, plus its production, breakdown and material
 * stock rows, each added, edited and listed through its own procedure. Writes go through Exec, so
 * each call is its own transaction and reports failure as a negative return plus errorDesc rather
 * than an exception. Reads go through Query, which runs outside any transaction. Child rows carry
 * the header's GalvanizId, so the header is added first and its returned id is passed to the later
 * AddNew calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class GalvanizDbContext : ProcedureDbContext
    {
        public GalvanizDbContext()
        {
            // Passing null turns off Entity Framework's database initializer for this context
            // type, so opening it never tries to create or check a schema.
            Database.SetInitializer<GalvanizDbContext>(null);
        }

        public virtual int Galvaniz_AddNew(string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref int GalvanizId, ref string errorDesc)
        {
            // The procedure gets this as its last argument, marked out, and writes the new
            // header's id into it.
            var id = OutId();
            var retVal = Exec("Sp_Galvaniz_AddNew", ref errorDesc, DocNo, MetalType, Date, furancestarttime, furancemelttime, stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops, energymtroread, energymtrmeltread, cread, id);
            // IdOf turns a null or DBNull output into 0. The value is read whatever retVal is, so
            // callers should rely on it only when retVal is zero or more.
            GalvanizId = IdOf(id);
            return retVal;
        }

        public virtual int Galvaniz_Edit(int GalvanizId, string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref string errorDesc)
        {
            // Arguments are bound by position as @p0, @p1 and so on, so this order must match the
            // procedure's parameter list; GalvanizId comes first to pick the row.
            return Exec("Sp_Galvaniz_Edit", ref errorDesc, GalvanizId, DocNo, MetalType, Date, furancestarttime, furancemelttime, stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops, energymtroread, energymtrmeltread, cread);
        }

        public virtual List<Galvaniz> Galvaniz_GetAll(int GalvanizId)
        {
            // This read is not wrapped in a transaction or a catch, so a database error reaches
            // the caller as an exception; result columns are mapped onto Galvaniz properties by
            // name.
            return Query<Galvaniz>("Sp_Galvaniz_GetAll", GalvanizId);
        }

        public virtual int Galvanizproduction_AddNew(int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, int GalvanizId, ref string errorDesc)
        {
            // GalvanizId goes last, after the row values, to tie the row to its header.
            return Exec("Sp_Galvanizproduction_AddNew", ref errorDesc, DrawingNo, Qty, mcweight, glweight, coatingthickness, GalvanizId);
        }

        public virtual int Galvanizproduction_Edit(int GalvanizproductId, int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, ref string errorDesc)
        {
            return Exec("Sp_Galvanizproduction_Edit", ref errorDesc, GalvanizproductId, DrawingNo, Qty, mcweight, glweight, coatingthickness);
        }

        public virtual List<production> production_GetAll(int GalvanizproductId, int GalvanizId)
        {
            return Query<production>("Sp_production_GetAll", GalvanizproductId, GalvanizId);
        }

        public virtual int Galvanizbreckdown_AddNew(int GalvanizId, string Starttime, string StopTime, string Reason, string partchange, ref string errorDesc)
        {
            // Here GalvanizId comes first, unlike in the production call.
            return Exec("Sp_Galvanizbreckdown_AddNew", ref errorDesc, GalvanizId, Starttime, StopTime, Reason, partchange);
        }

        public virtual int Galvanizbreckdown_Edit(int GalvanizbreakkId, string Starttime, string StopTime, string Reason, string partchange, ref string errorDesc)
        {
            return Exec("Sp_Galvanizbreckdown_Edit", ref errorDesc, GalvanizbreakkId, Starttime, StopTime, Reason, partchange);
        }

        public virtual List<breckdown> breckdown_GetAll(int GalvanizbreakkId, int GalvanizId)
        {
            return Query<breckdown>("Sp_breckdown_GetAll", GalvanizbreakkId, GalvanizId);
        }

        public virtual int materialstock_AddNew(int GalvanizId, string Itemname, string received, string issue, ref string errorDesc)
        {
            return Exec("Sp_materialstock_AddNew", ref errorDesc, GalvanizId, Itemname, received, issue);
        }

        public virtual int materialstock_Edit(int GalvanizMaterialId, string Itemname, string received, string issue, ref string errorDesc)
        {
            return Exec("Sp_materialstock_Edit", ref errorDesc, GalvanizMaterialId, Itemname, received, issue);
        }

        public virtual List<materiyalstock> materiyalstock_GetAll(int GalvanizMaterialId, int GalvanizId)
        {
            return Query<materiyalstock>("Sp_materiyalstock_GetAll", GalvanizMaterialId, GalvanizId);
        }
    }
}
