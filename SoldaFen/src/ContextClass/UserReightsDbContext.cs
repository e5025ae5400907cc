/*
 * Stores and reads per-employee rights. Add and edit each pass EmployId and 36 string values to
 * Exec as one long positional list, and the edit puts the record Id in front. Two reads return
 * UserRight rows, one keyed by employee and one by record id. Because every right is a separate
 * positional value, the two write methods must list them in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class UserReightsDbContext : ProcedureDbContext
    {
        public UserReightsDbContext()
        {
            // Setting a null initializer stops Entity Framework from creating or checking the
            // database for this context type.
            Database.SetInitializer<UserReightsDbContext>(null);
        }

        public virtual int Userreight_AddNew(int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {
            // Values reach Exec by position: EmployId is first, ItemTypeMaster second, and
            // HeatTreatment, the 13th string, is the 14th value. Inserting a new string anywhere
            // but after MonthStocktotalUnit shifts every later value. For example, adding one
            // before HeatTreatment would make it the 15th value sent.
            return Exec("Sp_Userreight_AddNew", ref errorDesc, EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster, ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster, ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword, HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward, OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness, RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning, IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone, IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary, CastingMonth, DespatchReport, MonthStocktotalUnit);
        }

        public virtual int Userreight_EditNew(int Id, int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {
            // This is the same list as Userreight_AddNew with Id in front, so every right sits one
            // position later. Here HeatTreatment is the 15th value and MonthStocktotalUnit the
            // 38th. A change to one write's list has to be made at the matching place in the
            // other.
            return Exec("Sp_Userreight_EditNew", ref errorDesc, Id, EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster, ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster, ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword, HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward, OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness, RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning, IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone, IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary, CastingMonth, DespatchReport, MonthStocktotalUnit);
        }

        public virtual List<UserRight> UserRight_GetAll(int EmployId)
        {
            // Keyed by EmployId. UserRight_GetAlluser instead takes the record Id that
            // Userreight_EditNew uses as its first value.
            return Query<UserRight>("Sp_UserRight_GetAll", EmployId);
        }

        public virtual List<UserRight> UserRight_GetAlluser(int Id)
        {
            return Query<UserRight>("Sp_UserRight_GetAlluser", Id);
        }
    }
}
