using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class MaterailPurchaseInwardDbCOntext : ProcedureDbContext
    {
        public MaterailPurchaseInwardDbCOntext()
        {
            Database.SetInitializer<MaterailPurchaseInwardDbCOntext>(null);
        }

        public virtual int MaterailPurchaseInward_AddNew(DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            return Exec("Sp_MaterailPurchaseInward_AddNew", ref errorDesc, Date, VendorName, UnitName, Item, Qty, Rate, Amount, Remarks, IsActive, UserID, FinalYear, Status);
        }

        public virtual int MaterailPurchaseInward_Edit(int MaterialPurchaseInword_ID, DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // The id leads, followed by the same twelve values as AddNew in the same order,
            // because the procedure binds them by position.
            return Exec("Sp_MaterailPurchaseInward_Edit", ref errorDesc, MaterialPurchaseInword_ID, Date, VendorName, UnitName, Item, Qty, Rate, Amount, Remarks, IsActive, UserID, FinalYear, Status);
        }

        public virtual List<MaterailPurchaseInward> MaterailPurchaseInward_GetAll(int MaterialPurchaseInword_ID)
        {
            return Query<MaterailPurchaseInward>("Sp_MaterailPurchaseInward_GetAll", MaterialPurchaseInword_ID);
        }
    }
}
