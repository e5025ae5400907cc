using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class HeatTreatmentDbContext : ProcedureDbContext
    {
        public HeatTreatmentDbContext()
        {
            Database.SetInitializer<HeatTreatmentDbContext>(null);
        }

        public virtual int HeatTreatment_AddNew(string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // Unlike the hardness and galvanizing headers, this call asks for no out id, so the
            // caller gets only the return code and not the new HeatId.
            return Exec("Sp_HeatTreatment_AddNew", ref errorDesc, DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg, Typeofcycle, Tempsetting, Sokinghour, SokingMinutes, Startcycle, Finishcycle, TotalHours, Quenchingtypeof, Remarks);
        }

        public virtual int HeatTreatment_EditNew(int HeatId, string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // HeatId comes first; the other fifteen arguments keep AddNew's order, because binding
            // is by position.
            return Exec("Sp_HeatTreatment_EditNew", ref errorDesc, HeatId, DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg, Typeofcycle, Tempsetting, Sokinghour, SokingMinutes, Startcycle, Finishcycle, TotalHours, Quenchingtypeof, Remarks);
        }

        public virtual List<HeatTreatment> HeatTreatment_GetAll(int HeatId)
        {
            // A database error here is not caught and reaches the caller as an exception, unlike
            // errors from the writes.
            return Query<HeatTreatment>("Sp_HeatTreatment_GetAll", HeatId);
        }
    }
}
