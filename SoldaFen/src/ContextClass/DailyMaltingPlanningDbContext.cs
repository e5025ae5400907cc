/*
 * Handles a DailyMalting planning header and its rows through stored procedures.
 * DailyMaltingMaster_AddNew passes the planning fields and returns the new header id through FId.
 * That id is passed to DailyMaltingoneMaster_AddNew as MaltingplanId, which comes last in that
 * argument list. Edits key on Id or Maltingplanning1, and two list methods read headers and rows
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class DailyMaltingPlanningDbContext : ProcedureDbContext
    {
        public DailyMaltingPlanningDbContext()
        {
            // A null initializer means Entity Framework never initializes the database for this
            // context type.
            Database.SetInitializer<DailyMaltingPlanningDbContext>(null);
        }

        public virtual int DailyMaltingMaster_AddNew(string DocNo, DateTime Date, int Unitid, int Metaltypeid, DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks, string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty, string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty, ref int FId, ref string errorDesc)
        {
            var id = OutId();
            // The output holder is the last argument, after Anyothermetalqty.
            var retVal = Exec("Sp_DailyMaltingMaster_AddNew", ref errorDesc, DocNo, Date, Unitid, Metaltypeid, Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks, Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty, Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty, id);
            // FId is read from the holder after Exec, whatever retVal is.
            FId = IdOf(id);
            return retVal;
        }

        public virtual int DailyMaltingMaster_Edit(int Id, string DocNo, DateTime Date, int Unitid, int Metaltypeid, DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks, string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty, string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty, ref string errorDesc)
        {
            // Id leads as the key, and the remaining values keep the add order without an output
            // holder.
            return Exec("Sp_DailyMaltingMaster_Edit", ref errorDesc, Id, DocNo, Date, Unitid, Metaltypeid, Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks, Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty, Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty);
        }

        public virtual List<Meltingplanng> DailyMaltingMaster_GetAll(int Id)
        {
            return Query<Meltingplanng>("Sp_DailyMaltingMaster_GetAll", Id);
        }

        public virtual int DailyMaltingoneMaster_AddNew(string DrawingNo, int DieoperatorName, int Planqty, int Prodqty, int MaltingplanId, ref string errorDesc)
        {
            // Here the header id goes last, while the other child add methods in this document put
            // it first, so keep MaltingplanId in this position.
            return Exec("Sp_DailyMaltingoneMaster_AddNew", ref errorDesc, DrawingNo, DieoperatorName, Planqty, Prodqty, MaltingplanId);
        }

        public virtual List<MeltingPlanningone> DailyMaltingoneMaster_GetAll(int MaltingplanId, int Maltingplanning1)
        {
            // The header id goes first and the row id second, the reverse of the pairs in the
            // other list methods of this document.
            return Query<MeltingPlanningone>("Sp_DailyMaltingoneMaster_GetAll", MaltingplanId, Maltingplanning1);
        }

        public virtual int DailyMaltingoneMaster_Edit(int Maltingplanning1, string DrawingNo, int DieoperatorName, int Planqty, int Prodqty, ref string errorDesc)
        {
            // Only the drawing, operator and quantities can change, and the row stays under its
            // header.
            return Exec("Sp_DailyMaltingoneMaster_Edit", ref errorDesc, Maltingplanning1, DrawingNo, DieoperatorName, Planqty, Prodqty);
        }
    }
}
