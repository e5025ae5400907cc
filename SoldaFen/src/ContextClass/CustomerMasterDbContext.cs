/*
 * Wraps the customer master procedures. Add and edit pass all twenty customer fields, and edit
 * addresses the row by CustomerId. List methods read customers and item details.
 * ItemMasterDetail_AddNew stores an item with a user name, and Item_GetAll runs two queries keyed
 * by mobile number and returns both lists through ref arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class CustomerMasterDbContext : ProcedureDbContext
    {
        public CustomerMasterDbContext()
        {
            // A null initializer stops Entity Framework from creating or altering the schema for
            // this context type.
            Database.SetInitializer<CustomerMasterDbContext>(null);
        }

        public virtual int CustomerMaster_AddNew(string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            // GSTNo goes last, after Status, matching its place in the signature.
            return Exec("Sp_CustomerMaster_AddNew", ref errorDesc, Name, MobileNo, EmailId, Address, City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile, UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo);
        }

        public virtual int CustomerMaster_Edit(int CustomerId, string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            // CustomerId leads as the key; the remaining twenty values keep the add order.
            return Exec("Sp_CustomerMaster_Edit", ref errorDesc, CustomerId, Name, MobileNo, EmailId, Address, City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile, UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo);
        }

        public virtual List<CustomerMaster> CustomerMaster_GetAll(int CustomerId)
        {
            return Query<CustomerMaster>("Sp_CustomerMaster_GetAll", CustomerId);
        }

        public virtual List<ItemDetail> ItemDetail_GetAll(int ItemDetail_ID)
        {
            return Query<ItemDetail>("Sp_ItemDetail_GetAll", ItemDetail_ID);
        }

        public virtual int ItemMasterDetail_AddNew(string Item, string UserName, ref string errorDesc)
        {
            // Only the item text and a user name are stored; no customer id is passed.
            return Exec("Sp_ItemMasterDetail_AddNew", ref errorDesc, Item, UserName);
        }

        public virtual void Item_GetAll(string MobileNo, ref List<CustomerMaster> listOrder, ref List<ItemDetail> listOrderProduct)
        {
            // Both lists are replaced with fresh results from two separate procedures, so anything
            // the caller passed in is discarded. The two queries are not wrapped in a Transaction.
            listOrder = Query<CustomerMaster>("Sp_Item_GetAll", MobileNo);
            listOrderProduct = Query<ItemDetail>("Sp_Item_GetAllDetail", MobileNo);
        }
    }
}
