/*
 * Handles vendors and vendor items. Vendor add and edit send 17 strings through Exec, and the edit
 * puts Vendor_Id first. Vendor items are added with only an item text and a mobile number. Vendors
 * and items are each read back through Query by their own id.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class VendorMasterDbContext : ProcedureDbContext
    {
        public VendorMasterDbContext()
        {
            // A null initializer keeps Entity Framework from creating or checking the database for
            // this context type.
            Database.SetInitializer<VendorMasterDbContext>(null);
        }

        public virtual int VendorMaster_AddNew(string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            // Pin and GSTNo come last, after Status, rather than beside Address. Since the list is
            // positional, a new field added here changes the position of everything after it.
            return Exec("Sp_VendorMaster_AddNew", ref errorDesc, NameOfVendor, Address, Mobile, EmailId, Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive, UserId, FinalYear, Status, Pin, GSTNo);
        }

        public virtual int VendorMaster_Edit(int Vendor_Id, string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            return Exec("Sp_VendorMaster_Edit", ref errorDesc, Vendor_Id, NameOfVendor, Address, Mobile, EmailId, Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive, UserId, FinalYear, Status, Pin, GSTNo);
        }

        public virtual List<VendorMaster> VendorMaster_GetAll(int Vendor_Id)
        {
            return Query<VendorMaster>("Sp_VendorMaster_GetAll", Vendor_Id);
        }

        /// <summary>
        /// Keyed by VendorItemDetail_ID, the item row's own id, rather than by Vendor_Id.
        /// </summary>
        public virtual List<VendorMasterItem> VendorMasterItem_GetAll(int VendorItemDetail_ID)
        {
            return Query<VendorMasterItem>("Sp_VendorMasterItem_GetAll", VendorItemDetail_ID);
        }

        public virtual int VendorMasterItem_AddNew(string Item, string MobileNo, ref string errorDesc)
        {
            // Only the item text and MobileNo are sent; no Vendor_Id is passed.
            return Exec("Sp_VendorMasterItem_AddNew", ref errorDesc, Item, MobileNo);
        }
    }
}
