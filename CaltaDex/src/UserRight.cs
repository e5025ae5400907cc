/*
 * Per-employee access row keyed by Id and tied to an employee by EmployId. Each remaining property
 * is a string with no attribute, so the class does not limit which values mark access and accepts
 * null for any of them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class UserRight
    {
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// EmployId is an int, so an unset row reads employee 0.
        /// </summary>
        public int EmployId { get; set; }

        /// <summary>
        /// ShiftMaster, MetalMaster, VendorMaster and ItemMaster here are string properties that
        /// share names with record classes; they are not references to those types.
        /// </summary>
        public string ItemTypeMaster { get; set; }

        public string MetalMaster { get; set; }

        public string MetalGradeMaster { get; set; }

        public string ShiftMaster { get; set; }

        public string ProductionUnitMaster { get; set; }

        public string StageProcessMaster { get; set; }

        public string RejectionReasonMaster { get; set; }

        public string ItemMaster { get; set; }

        public string CustomerMaster { get; set; }

        public string EmployeeMaster { get; set; }

        public string VendorMaster { get; set; }

        public string ChangePassword { get; set; }



        /// <summary>
        /// HeatTreatment, OtherMetalIssue and RejectionEntry likewise share names with record
        /// classes but hold only text.
        /// </summary>
        public string HeatTreatment { get; set; }

        public string DailyFoundryProduction { get; set; }

        public string MeltingPlanning { get; set; }

        public string MaterialPurchaseInward { get; set; }

        public string OrderIRNForProductionPlaning { get; set; }

        public string OtherMetalIssue { get; set; }

        public string FuranceLogSheet { get; set; }

        public string CastingHardness { get; set; }

        public string RejectionEntry { get; set; }

        public string DisposalEntry { get; set; }

        public string DespatchEntry { get; set; }



        public string IRNforProductionPlaning { get; set; }

        public string IRNeightCastingHardness { get; set; }

        public string IRNoneFurnaceLogSheet { get; set; }

        public string IRNtwoFurnaceLogSheet { get; set; }

        public string IRNsixPageone { get; set; }

        public string IRNsixPagetwo { get; set; }

        public string IRNnineRejectionEntry { get; set; }

        public string DailyProductionSummary { get; set; }

        public string materialIssue { get; set; }

        public string IrnsevenDailyItemSummary { get; set; }

        public string CastingMonth { get; set; }

        public string DespatchReport { get; set; }

        public string MonthStocktotalUnit { get; set; }

        /// <summary>
        /// UserName is plain text stored alongside EmployId, and nothing here keeps the two in
        /// step.
        /// </summary>
        public string UserName { get; set; }


    }
}
