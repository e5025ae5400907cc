/*
 * Saves a Furance log sheet together with three lists of detail rows in one Transaction call. It
 * also offers single-row edits, list queries and list-only adds. The add and edit methods call the
 * header procedure first, then hand its result and the sheet id to SheetRows, which writes the
 * IRN1 list, the FuranceLogSheetIRN2 list and the IRN2 list in that order. The two
 * furchaselogsheetedit methods add just one list to an existing sheet, starting from 0 instead of
 * a header result. Single IRN1 and IRN2 rows are edited through Exec outside any Transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class FuranceLogSheetDbContext : ProcedureDbContext
    {
        public FuranceLogSheetDbContext()
        {
            // A null initializer leaves the schema untouched for this context type.
            Database.SetInitializer<FuranceLogSheetDbContext>(null);
        }

        public virtual int FuranceLogSheet_AddNew(string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, ref int FuranceId, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            var id = OutId();
            var retVal = Transaction(() =>
            {
                // The header call comes first, and SheetRows reads IdOf(id) only after this Call
                // has run, so the rows get the new sheet id.
                var rows = Call("Sp_FuranceLogSheet_AddNew", UnitName, Date, DayShiftOperator, Shift, StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID, FinalYear, Status, id, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, ShiftMasterid, BunchWeight);
                // SheetRows gets the header's result as its starting value, and whatever it
                // returns becomes Transaction's result and this method's return value.
                return SheetRows(rows, IdOf(id), ListSalesFuranceLogSheetIRN1, ListSalesFuranceLogSheetIRN2, ListIRN2);
            }, ref errorDesc);
            // The id is read again after the transaction for the caller, whatever retVal is.
            FuranceId = IdOf(id);
            return retVal;
        }

        public virtual int FuranceLogSheet_Edit(int FuranceId, string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            // Edit uses the known FuranceId for every row, and the rows still go through the same
            // add procedures used for a new sheet.
            return Transaction(() => SheetRows(Call("Sp_FuranceLogSheet_Edit", FuranceId, UnitName, Date, DayShiftOperator, Shift, StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID, FinalYear, Status, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, ShiftMasterid, BunchWeight), FuranceId, ListSalesFuranceLogSheetIRN1, ListSalesFuranceLogSheetIRN2, ListIRN2), ref errorDesc);
        }

        public virtual int Irnone_Edit(int IRN1ID, string HeatNo, string CuNo, string MetalGrade, string LiningHtNo, string StartNo, string StopTime, string VoltageInPanel, string KWInPanel, string CE, string Carbon, string Silicon, string AddedSilicon, string PouredBoxNo, string DrgNo, string TappingTemp, string Other1, string Other2, string Other3, string Other4, string startdate, string enddate, string totaltime, string totalminit, decimal AddedCarbon, decimal AddedFerroSilicon, decimal BunchWeight, decimal AddedCrcScrap, ref string errorDesc)
        {
            // Passes arguments in the same order as Irn1Row, with IRN1ID where the sheet path
            // passes FuranceId.
            return Exec("Sp_Irnone_Edit", ref errorDesc, IRN1ID, HeatNo, CuNo, MetalGrade, LiningHtNo, StartNo, StopTime, VoltageInPanel, KWInPanel, CE, Carbon, Silicon, AddedSilicon, PouredBoxNo, DrgNo, TappingTemp, Other1, Other2, Other3, Other4, startdate, enddate, totaltime, totalminit, AddedCarbon, AddedFerroSilicon, BunchWeight, AddedCrcScrap);
        }

        public virtual int Irntwo_Edit(int ItemIRN2_ID, int ItemId, string ItemValue, string HeatNo, string CUNo, string Remarks, string CRCScarp, string Riser, string FloorMetal, string Turning, string RejectionScarp, string Carburiser, string FERROSILICON, string FeSiMagnesium, string Innoculant, string MsScrap, string Cooper, string FeManganase, string OtherMetal, string ChargeInKG, string Other1, string Other2, string Other3, string Other4, int Bunchweight, string Carbon, string Nikal, string Boron, string BismuthMetal, string SorelMetal, ref string errorDesc)
        {
            // Bunchweight is an int here, while BunchWeight in Irnone_Edit and in the header is
            // decimal.
            return Exec("Sp_Irntwo_Edit", ref errorDesc, ItemIRN2_ID, ItemId, ItemValue, HeatNo, CUNo, Remarks, CRCScarp, Riser, FloorMetal, Turning, RejectionScarp, Carburiser, FERROSILICON, FeSiMagnesium, Innoculant, MsScrap, Cooper, FeManganase, OtherMetal, ChargeInKG, Other1, Other2, Other3, Other4, Bunchweight, Carbon, Nikal, Boron, BismuthMetal, SorelMetal);
        }

        public virtual List<FuranceLogSheet> FuranceLogSheet_GetAll(int FuranceId)
        {
            return Query<FuranceLogSheet>("Sp_FuranceLogSheet_GetAll", FuranceId);
        }

        public virtual List<IRN2> ItemIRN2_GetAll(int ItemIRN2_ID, int FuranceId)
        {
            // The row id goes first and the sheet id second.
            return Query<IRN2>("Sp_ItemIRN2_GetAll", ItemIRN2_ID, FuranceId);
        }

        public virtual List<IRN2> ItemIRN2_GetAllS(int ItemIRN2_ID, int FuranceId)
        {
            // Takes the same arguments and row type as ItemIRN2_GetAll, but calls the procedure
            // whose name ends in S.
            return Query<IRN2>("Sp_ItemIRN2_GetAllS", ItemIRN2_ID, FuranceId);
        }

        public virtual List<FuranceLogSheetIRN1> FuranceLogSheetIRN1_GetAll(int IRN1ID, int FuranceId)
        {
            return Query<FuranceLogSheetIRN1>("Sp_FuranceLogSheetIRN1_GetAll", IRN1ID, FuranceId);
        }

        public virtual int furchaselogsheeteditListIRN2_AddNew(int FuranceId, List<IRN2> ListIRN2, ref string errorDesc)
        {
            // Starts Rows from 0 because no header call precedes it; the rows attach to the
            // existing sheet through FuranceId.
            return Transaction(() => Rows(0, ListIRN2, r => Irn2Row(FuranceId, r)), ref errorDesc);
        }

        public virtual int furchaselogsheeteditListIRN1_AddNew(int FuranceId, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, ref string errorDesc)
        {
            // Uses the same pattern for IRN1 rows: a start value of 0 and Irn1Row for each item.
            return Transaction(() => Rows(0, ListSalesFuranceLogSheetIRN1, r => Irn1Row(FuranceId, r)), ref errorDesc);
        }

        // The rows of a sheet, each written by its own procedure in the caller's transaction.
        int SheetRows(int retVal, int FuranceId, List<FuranceLogSheetIRN1> ListIRN1, List<FuranceLogSheetIRN2> ListFuranceLogSheetIRN2, List<IRN2> ListIRN2)
        {
            // Lists are written in a fixed order: IRN1 rows, then FuranceLogSheetIRN2 rows, then
            // IRN2 rows. Each Rows call receives the previous call's result, so the header result
            // is threaded through all three.
            retVal = Rows(retVal, ListIRN1, r => Irn1Row(FuranceId, r));
            // FuranceLogSheetIRN2 rows have no helper and are written inline, and this class has
            // no list-only add for them.
            retVal = Rows(retVal, ListFuranceLogSheetIRN2, r => Call("Sp_FuranceLogSheetIRN2_AddNew", FuranceId, r.HeatNo, r.CuNo, r.CRCScarp, r.Riser, r.FloorMetal, r.Turning, r.RejectionScarp, r.Carburiser, r.Fesilicon, r.FeSiMagnesium, r.Innoculant, r.MsScrap, r.Cooper, r.FeManganase, r.OtherMetal, r.ChargeInKG, r.Nikal, r.Boron, r.BismuthMetal, r.SorelMetal, r.Other1, r.Other2, r.Other3, r.Other4, r.Bunchweight, r.Carbon));
            return Rows(retVal, ListIRN2, r => Irn2Row(FuranceId, r));
        }

        int Irn1Row(int FuranceId, FuranceLogSheetIRN1 r)
        {
            // Shared by SheetRows and furchaselogsheeteditListIRN1_AddNew, so full saves and
            // list-only adds write IRN1 rows through the same procedure and argument order.
            return Call("Sp_furchaselogsheeteditListIRN1_AddNew", FuranceId, r.HeatNo, r.CuNo, r.MetalGrade, r.LiningHtNo, r.StartNo, r.StopTime, r.VoltageInPanel, r.KWInPanel, r.CE, r.Carbon, r.Silicon, r.AddedSilicon, r.PouredBoxNo, r.DrgNo, r.TappingTemp, r.Other1, r.Other2, r.Other3, r.Other4, r.startdate, r.enddate, r.totaltime, r.totalminit, r.AddedCarbon, r.AddedFerroSilicon, r.BunchWeight, r.AddedCrcScrap);
        }

        int Irn2Row(int FuranceId, IRN2 r)
        {
            // Arguments follow the same order as Irntwo_Edit, with FuranceId where the edit passes
            // ItemIRN2_ID. Both full saves and list-only adds write IRN2 rows through this helper.
            return Call("Sp_furchaselogsheeteditListIRN2_AddNew", FuranceId, r.ItemId, r.ItemValue, r.HeatNo, r.CUNo, r.Remarks, r.CRCScarp, r.Riser, r.FloorMetal, r.Turning, r.RejectionScarp, r.Carburiser, r.FERROSILICON, r.FeSiMagnesium, r.Innoculant, r.MsScrap, r.Cooper, r.FeManganase, r.OtherMetal, r.ChargeInKG, r.Other1, r.Other2, r.Other3, r.Other4, r.Bunchweight, r.Carbon, r.Nikal, r.Boron, r.BismuthMetal, r.SorelMetal);
        }
    }
}
