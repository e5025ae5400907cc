/*
 * Wraps the employee master procedures: add and edit with the same eleven fields, a list by id, a
 * login that returns the matching employee id through a ref argument, and a password change by id.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class EmployeeMasterDbContext : ProcedureDbContext
    {
        public EmployeeMasterDbContext()
        {
            // A null initializer keeps Entity Framework from creating or changing the schema for
            // this context type.
            Database.SetInitializer<EmployeeMasterDbContext>(null);
        }

        public virtual int EmployeeMaster_AddNew(string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            return Exec("Sp_EmployeeMaster_AddNew", ref errorDesc, Name, Address, Designation, MobileNo, EmailId, Password, IsActive, UserID, FinalYear, Status, UserName);
        }

        public virtual int EmployeeMaster_Edit(int EmployeeId, string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            // EmployeeId leads as the key, and UserName stays last as in the add.
            return Exec("Sp_EmployeeMaster_Edit", ref errorDesc, EmployeeId, Name, Address, Designation, MobileNo, EmailId, Password, IsActive, UserID, FinalYear, Status, UserName);
        }

        public virtual List<EmployeeMaster> EmployeeMaster_GetAll(int EmployeeId)
        {
            return Query<EmployeeMaster>("Sp_EmployeeMaster_GetAll", EmployeeId);
        }

        public virtual int EmployeeMaster_Login(string UserName, string Password, ref int EmployeeId, ref string errorDesc)
        {
            var id = OutId();
            // The output holder comes after the two credentials.
            var retVal = Exec("Sp_EmployeeMaster_Login", ref errorDesc, UserName, Password, id);
            // EmployeeId is assigned from the holder whatever Exec returned, so it is set even on
            // a failed login.
            EmployeeId = IdOf(id);
            return retVal;
        }

        public virtual int EmployeeMasterChangePassword_Edit(int EmployeeId, string Password, ref string errorDesc)
        {
            // Only the id and the new password are sent; no current password is passed here.
            return Exec("Sp_EmployeeMasterChangePassword_Edit", ref errorDesc, EmployeeId, Password);
        }
    }
}
