using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class ItemMasterDbContext : ProcedureDbContext
    {
        public ItemMasterDbContext()
        {
            Database.SetInitializer<ItemMasterDbContext>(null);
        }

        public virtual int ItemMaster_AddNew(string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            // All twenty-two values are bound by position as @p0 to @p21 in the order written, so
            // adding a column means changing this list and the procedure together.
            return Exec("Sp_ItemMaster_AddNew", ref errorDesc, DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel, MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight);
        }

        public virtual int ItemMaster_Edit(int Item_Id, string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            // Item_Id shifts the other values by one, to @p1 through @p22.
            return Exec("Sp_ItemMaster_Edit", ref errorDesc, Item_Id, DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel, MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight);
        }

        public virtual List<ItemMaster> ItemMaster_GetAll(int Item_Id, string IsActive)
        {
            // A null IsActive is sent as DBNull rather than dropped, so the procedure still
            // receives two arguments.
            return Query<ItemMaster>("Sp_ItemMaster_GetAll", Item_Id, IsActive);
        }
    }
}
