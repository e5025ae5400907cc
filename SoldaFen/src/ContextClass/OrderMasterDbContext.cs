using System;
using System.Collections.Generic;
using System.Data.Entity;
using CaltaDex;

namespace SoldaFen.ContextClass
{
    public class OrderMasterDbContext : ProcedureDbContext
    {
        public OrderMasterDbContext()
        {
            Database.SetInitializer<OrderMasterDbContext>(null);
        }

        public virtual int OrderMaster_AddNew(string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            // PaningFromDate and PaningToDate are DateTime values, so they reach the procedure
            // typed as dates rather than text; nothing here checks that the start is not after the
            // end.
            return Exec("Sp_OrderMaster_AddNew", ref errorDesc, CustomerName, MobileNo, EmailId, EmailId2, NameOfProcess, Unit, Shift, PaningFromDate, PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, UserId, Status, FinalYear, Active);
        }

        public virtual int OrderMaster_Edit(int Order_Id, string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            return Exec("Sp_OrderMaster_Edit", ref errorDesc, Order_Id, CustomerName, MobileNo, EmailId, EmailId2, NameOfProcess, Unit, Shift, PaningFromDate, PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, UserId, Status, FinalYear, Active);
        }

        public virtual List<OrderMaster> OrderMaster_GetAll(string LORVENEXNo)
        {
            // Lists by LORVENEXNo alone rather than by Order_Id; a null value is bound as DBNull
            // so that @p0 is still sent.
            return Query<OrderMaster>("Sp_OrderMaster_GetAll", LORVENEXNo);
        }
    }
}
