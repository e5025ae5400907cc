using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class HardnessRecordDbContext : ProcedureDbContext
    {
        public HardnessRecordDbContext()
        {
            Database.SetInitializer<HardnessRecordDbContext>(null);
        }

        public virtual int Hardness_AddNew(string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref int HrId, ref string errorDesc)
        {
            var id = OutId();
            var retVal = Exec("Sp_Hardness_AddNew", ref errorDesc, DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast, MateriyalGrade, DrawingNo, LotQty, Remarks, id);
            // A null or DBNull output becomes 0. The lot rows need this HrId, so callers should
            // check retVal before using it.
            HrId = IdOf(id);
            return retVal;
        }

        public virtual int Hardness_EditNew(int HrId, string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref string errorDesc)
        {
            return Exec("Sp_Hardness_EditNew", ref errorDesc, HrId, DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast, MateriyalGrade, DrawingNo, LotQty, Remarks);
        }

        public virtual int HardnessLotQty_AddNew(string PerLotQty, string HardnesObtain, int HrId, ref string errorDesc)
        {
            // HrId is passed last, after the lot values.
            return Exec("Sp_HardnessLotQty_AddNew", ref errorDesc, PerLotQty, HardnesObtain, HrId);
        }

        public virtual int HardnessLotQty_Edit(int HlId, string PerLotQty, string HardnesObtain, ref string errorDesc)
        {
            return Exec("Sp_HardnessLotQty_Edit", ref errorDesc, HlId, PerLotQty, HardnesObtain);
        }

        public virtual List<HardnessRecord> HardnessRecord_GetAll(int HrId)
        {
            return Query<HardnessRecord>("Sp_HardnessRecord_GetAll", HrId);
        }

        public virtual List<HardnessLotQty> HardnessLotQty_GetAll(int HlId, int HrId)
        {
            // Takes both the lot id and the header id, bound in that order as @p0 and @p1.
            return Query<HardnessLotQty>("Sp_HardnessLotQty_GetAll", HlId, HrId);
        }
    }
}
