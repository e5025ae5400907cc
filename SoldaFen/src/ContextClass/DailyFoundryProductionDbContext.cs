/*
 * Records a DailyFoundlyProduction sheet, made of a header and three kinds of child rows, all
 * through stored procedures. DailyFoundlyProduction_AddNew writes the header with operator ids,
 * meter readings and inward weights, and returns its id through FpId. Each child add method takes
 * that FpId, while child edits take the row's own id (FqId1, FqId2 or Id). Writes go one at a time
 * through Exec, so a header and its rows are saved in separate calls, each with its own error
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class DailyFoundryProductionDbContext : ProcedureDbContext
    {
        public DailyFoundryProductionDbContext()
        {
            // A null initializer keeps Entity Framework from touching the schema for this context
            // type.
            Database.SetInitializer<DailyFoundryProductionDbContext>(null);
        }

        public virtual int DailyFoundlyProduction_AddNew(DateTime Date, string DocNo, int Unitid, int MetalId, int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo, int Dieoperatorthree, string Opreading, string Clreading, string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight, string InwardTurningWeight, string InwardRejectionWeight, ref int FpId, string Dieoperatorfour, string Dieoperatorfive, string Dieoperatorsix, ref string errorDesc)
        {
            var id = OutId();
            // The output holder sits after InwardRejectionWeight and before Dieoperatorfour,
            // mirroring where ref FpId sits in the signature. The first three die operators are
            // ints, while the last three are strings.
            var retVal = Exec("Sp_DailyFoundlyProduction_AddNew", ref errorDesc, Date, DocNo, Unitid, MetalId, Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo, Dieoperatorthree, Opreading, Clreading, FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight, InwardTurningWeight, InwardRejectionWeight, id, Dieoperatorfour, Dieoperatorfive, Dieoperatorsix);
            // FpId is copied out after Exec, whatever retVal is, and callers need it before any of
            // the three child add methods.
            FpId = IdOf(id);
            return retVal;
        }

        public virtual int DailyFoundlyProduction_Edit(int FpId, DateTime Date, string DocNo, int Unitid, int MetalId, int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo, int Dieoperatorthree, string Opreading, string Clreading, string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight, string InwardTurningWeight, string InwardRejectionWeight, string Dieoperatorfour, string Dieoperatorfive, string Dieoperatorsix, ref string errorDesc)
        {
            // Edit passes FpId first as the key and has no output holder; the other values follow
            // the add order.
            return Exec("Sp_DailyFoundlyProduction_Edit", ref errorDesc, FpId, Date, DocNo, Unitid, MetalId, Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo, Dieoperatorthree, Opreading, Clreading, FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight, InwardTurningWeight, InwardRejectionWeight, Dieoperatorfour, Dieoperatorfive, Dieoperatorsix);
        }

        public virtual List<DailyFoundryproduction> DailyFoundryproduction_GetAll(int FpId)
        {
            // FpId is the only filter passed to the header list procedure.
            return Query<DailyFoundryproduction>("Sp_DailyFoundryproduction_GetAll", FpId);
        }

        public virtual int DailyFoundlyProductionone_AddNew(int FpId, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs, string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight, string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc, string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo, int MetalgradId, string Atb, string Atbqty, ref string errorDesc)
        {
            // MetalgradId is the only int among the row values; the weights, times and counts go
            // through as the strings received.
            return Exec("Sp_DailyFoundlyProductionone_AddNew", ref errorDesc, FpId, HeatNo, AlloyIngotWeight, AlloyIngotPcs, RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight, PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc, Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo, MetalgradId, Atb, Atbqty);
        }

        public virtual int DailyFoundlyProductionone_Edit(int FqId1, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs, string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight, string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc, string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo, int MetalgradId, string Atb, string Atbqty, ref string errorDesc)
        {
            // FqId1 names the row to change, and the header FpId is not part of an edit.
            return Exec("Sp_DailyFoundlyProductionone_Edit", ref errorDesc, FqId1, HeatNo, AlloyIngotWeight, AlloyIngotPcs, RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight, PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc, Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo, MetalgradId, Atb, Atbqty);
        }

        public virtual List<DailyFoundryproductionone> DailyFoundryproductionone_GetAll(int FqId1, int FpId)
        {
            // The row id goes first, followed by the header FpId.
            return Query<DailyFoundryproductionone>("Sp_DailyFoundryproductionone_GetAll", FqId1, FpId);
        }

        public virtual int DailyFoundlyProductiontwo_AddNew(int FpId, string HeatNo, string InsertCorner, int ItemNo, string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason, ref string errorDesc)
        {
            // ItemNo is an int, while NoofPcs, WeightInKg and the rejection fields stay strings.
            return Exec("Sp_DailyFoundlyProductiontwo_AddNew", ref errorDesc, FpId, HeatNo, InsertCorner, ItemNo, NoofPcs, WeightInKg, RejectionPcs, No, Reason);
        }

        public virtual int DailyFoundlyProductiontwo_Edit(int FqId2, string HeatNo, string InsertCorner, int ItemNo, string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason, ref string errorDesc)
        {
            // FqId2 keys the edit, and the header id is not passed.
            return Exec("Sp_DailyFoundlyProductiontwo_Edit", ref errorDesc, FqId2, HeatNo, InsertCorner, ItemNo, NoofPcs, WeightInKg, RejectionPcs, No, Reason);
        }

        public virtual List<DailyFoundryproductiontwo> DailyFoundryproductiontwo_GetAll(int FqId2, int FpId)
        {
            // FqId2 goes first, then FpId.
            return Query<DailyFoundryproductiontwo>("Sp_DailyFoundryproductiontwo_GetAll", FqId2, FpId);
        }

        public virtual int DailyFoundlyProductionthree_AddNew(int FpId, string HeatNo, string DgasStartTime, string DgasEndTime, ref string errorDesc)
        {
            // Besides the header id, each of these rows carries only a heat number and two time
            // strings.
            return Exec("Sp_DailyFoundlyProductionthree_AddNew", ref errorDesc, FpId, HeatNo, DgasStartTime, DgasEndTime);
        }

        public virtual int DailyFoundlyProductionthree_Edit(int Id, string HeatNo, string DgasStartTime, string DgasEndTime, ref string errorDesc)
        {
            // The plain Id here is this row's own key, not the header id.
            return Exec("Sp_DailyFoundlyProductionthree_Edit", ref errorDesc, Id, HeatNo, DgasStartTime, DgasEndTime);
        }

        public virtual List<DailyFoundryproductionthree> DailyFoundryproductionthree_GetAll(int Id, int FpId)
        {
            // Id goes first, then FpId.
            return Query<DailyFoundryproductionthree>("Sp_DailyFoundryproductionthree_GetAll", Id, FpId);
        }
    }
}
