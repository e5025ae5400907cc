/*
 * Maps an Anodiszing log onto stored procedures as a header record and child rows that point at it
 * by header id. Anodiszing_AddNew returns the new header id through a ref argument, and the caller
 * then passes it to Anodiszingone_AddNew. The edit methods address a record by its id, and the two
 * list methods map procedure results to typed lists. Every write goes through Exec, which returns
 * an int and fills a ref error text.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class AnodiszingDbContext : ProcedureDbContext
    {
        public AnodiszingDbContext()
        {
            // Passing null turns off Entity Framework's database initializer for this context
            // type, so opening the context never creates or changes the schema and the procedures
            // must already exist.
            Database.SetInitializer<AnodiszingDbContext>(null);
        }

        public virtual int Anodiszing_AddNew(int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref int Anodiszingid, ref string errorDesc)
        {
            // The output holder goes last in the argument list. Anodiszingid is copied from it
            // after Exec, whatever retVal is, and callers need that id before adding any
            // Anodiszingone rows.
            var id = OutId();
            var retVal = Exec("Sp_Anodiszing_AddNew", ref errorDesc, Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid, Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading, id);
            Anodiszingid = IdOf(id);
            return retVal;
        }

        public virtual int Anodiszingone_AddNew(int Anodiszingid, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            // The header id comes first, followed by the row's times, quantities and readings, all
            // passed as the strings received.
            return Exec("Sp_Anodiszingone_AddNew", ref errorDesc, Anodiszingid, StartTime, FinishTime, Temp, Qty, WeightPerPices, ThicknessMicron, OkPices, Rework, Remark);
        }

        public virtual int Anodiszingone_Edit(int Anodiszingidone, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            return Exec("Sp_Anodiszingone_Edit", ref errorDesc, Anodiszingidone, StartTime, FinishTime, Temp, Qty, WeightPerPices, ThicknessMicron, OkPices, Rework, Remark);
        }

        public virtual int Anodiszing_Edit(int Anodiszingidone, int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref string errorDesc)
        {
            // Anodiszingidone is the key passed to the header edit procedure; the other values
            // follow in the same order as in Anodiszing_AddNew.
            return Exec("Sp_Anodiszing_Edit", ref errorDesc, Anodiszingidone, Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid, Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading);
        }

        public virtual List<Anodiszing> Anodiszing_GetAlll(int Anodiszingid)
        {
            return Query<Anodiszing>("Sp_Anodiszing_GetAlll", Anodiszingid);
        }

        public virtual List<Anodiszingone> Anodiszingone_GetAll(int Anodiszingidone, int Anodiszingid)
        {
            // Both ids go to the procedure in this order: the row id first, then the header id.
            return Query<Anodiszingone>("Sp_Anodiszingone_GetAll", Anodiszingidone, Anodiszingid);
        }
    }
}
