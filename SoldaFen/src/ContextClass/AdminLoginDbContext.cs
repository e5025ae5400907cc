/*
 * Wraps two stored procedures for an admin account: one checks a user name and password and hands
 * the matching account id back through a ref argument, the other stores a new password for a given
 * id.
 */
using System;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class AdminLoginDbContext : ProcedureDbContext
    {
        public AdminLoginDbContext()
        {
            Database.SetInitializer<AdminLoginDbContext>(null);
        }

        public virtual int Admin_Login(string UserName, string Password, ref int Admin_Id, ref string errorDesc)
        {
            // OutId supplies the holder passed last to the procedure, and IdOf reads it only after
            // Exec returns, so Admin_Id is assigned whatever Exec returned.
            var id = OutId();
            var retVal = Exec("Sp_Admin_Login", ref errorDesc, UserName, Password, id);
            Admin_Id = IdOf(id);
            return retVal;
        }

        public virtual int AdminChangeMaster_Edit(int Admin_Id, string Password, ref string errorDesc)
        {
            return Exec("Sp_AdminChangeMaster_Edit", ref errorDesc, Admin_Id, Password);
        }
    }
}
