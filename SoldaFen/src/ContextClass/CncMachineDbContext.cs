/*
 * Covers a Cncmachine production record through stored procedures: a header with shift counts and
 * a machine master id, and two kinds of child rows keyed by the header id. One child kind holds
 * timing, target and dimension readings, and the other holds tool and insert details.
 * Cncmachine_AddNew returns the new header id through Cmpid, and callers pass it as CncId when
 * adding child rows. Edits address rows by their own ids, three list methods read the records
 * back, and every write goes through Exec with a ref error text.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class CncMachineDbContext : ProcedureDbContext
    {
        public CncMachineDbContext()
        {
            // A null initializer means Entity Framework leaves the schema alone for this context
            // type.
            Database.SetInitializer<CncMachineDbContext>(null);
        }

        public virtual int Cncmachine_AddNew(string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift, ref int Cmpid, int MachinMasterId, ref string errorDesc)
        {
            var id = OutId();
            // The output holder sits between NightShift and MachinMasterId, the same place ref
            // Cmpid has in the signature; keep that position if the parameters change.
            var retVal = Exec("Sp_Cncmachine_AddNew", ref errorDesc, DocNo, MetalType, Date, dayShift, NightShift, id, MachinMasterId);
            // Cmpid is taken from the holder after Exec, whatever retVal is.
            Cmpid = IdOf(id);
            return retVal;
        }

        public virtual int Cncmachine_Edit(int CncId, string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift, int MachinMasterId, ref string errorDesc)
        {
            // CncId is the key and comes first; the other values follow the add order, with
            // MachinMasterId last.
            return Exec("Sp_Cncmachine_Edit", ref errorDesc, CncId, DocNo, MetalType, Date, dayShift, NightShift, MachinMasterId);
        }

        public virtual int Cncmachineone_AddNew(int CncId, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            // Passes twenty-six values after errorDesc, in signature order. CncId, DrawingNo and
            // JobTitle are the only ints; every reading and dimension is passed as the string
            // received.
            return Exec("Sp_Cncmachineone_AddNew", ref errorDesc, CncId, TimeFromTo, DrawingNo, OperatorName, JobTitle, CycleTimeMachin, CycleTimeClamp, TotalTime, TargetQuantity, TargetActual, Remarks, RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions, ReadingOpening, ReadingClosing, TotalReading, TimeFromEnd, CycleTotalTime, RequiredDimensionsfour, RequiredDimensionsfive, ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive);
        }

        public virtual int Cncmachineone_Edit(int CncId1, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            // Passes the same value list as Cncmachineone_AddNew, except that CncId1, the child
            // row's own id, takes the place of the header id.
            return Exec("Sp_Cncmachineone_Edit", ref errorDesc, CncId1, TimeFromTo, DrawingNo, OperatorName, JobTitle, CycleTimeMachin, CycleTimeClamp, TotalTime, TargetQuantity, TargetActual, Remarks, RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions, ReadingOpening, ReadingClosing, TotalReading, TimeFromEnd, CycleTotalTime, RequiredDimensionsfour, RequiredDimensionsfive, ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive);
        }

        public virtual int Cncmachinetwo_AddNew(int CncId, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            // Each tool row carries the header id first, then the five tool fields.
            return Exec("Sp_Cncmachinetwo_AddNew", ref errorDesc, CncId, ToolType, InsertCorner, Insert, Make, Reason);
        }

        public virtual int Cncmachinetwo_Edit(int CncId2, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            // CncId2 identifies the tool row to change. No header id is passed, so this call
            // cannot move a row to another header.
            return Exec("Sp_Cncmachinetwo_Edit", ref errorDesc, CncId2, ToolType, InsertCorner, Insert, Make, Reason);
        }

        public virtual List<CncMachinProduction> CncMachinProduction_GetAll(int CncId)
        {
            return Query<CncMachinProduction>("Sp_CncMachinProduction_GetAll", CncId);
        }

        public virtual List<CncMachinProductionOne> CncMachinProductionOne_GetAll(int CncId1, int CncId)
        {
            // The child id goes first and the header id second, in that order.
            return Query<CncMachinProductionOne>("Sp_CncMachinProductionOne_GetAll", CncId1, CncId);
        }

        public virtual List<CncMachinProductiontwo> CncMachinProductiontwo_GetAll(int CncId2, int CncId)
        {
            // Uses the same pairing for the tool rows: CncId2 first, then the header CncId.
            return Query<CncMachinProductiontwo>("Sp_CncMachinProductiontwo_GetAll", CncId2, CncId);
        }
    }
}
