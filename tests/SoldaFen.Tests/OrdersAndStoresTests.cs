/*
 * Tests orders, order items and store entries through Service1. Small helpers create a master row
 * (unit, process, reason, item, vendor or customer), find it by name and return its id as a
 * string, because the entry methods take ids as strings. Each entry test makes two rows, using
 * placeholder id "1" where needed, and edits the first to point at the new masters. It then reads
 * the first back by id and checks each id column next to the name column joined in for it. It also
 * checks the second row is unchanged. Every date argument is built from one fixed date.
 */
using System;
using System.Linq;
using CaltaDex;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Order master, order items, material purchase inward, other metal issue, rejection entry and despatch entry.
    /// </summary>
    public class OrdersAndStoresTests
    {
        readonly Service1 service = new Service1();
        /// <summary>
        /// A fixed value, so dates read back can be compared exactly.
        /// </summary>
        readonly DateTime date = new DateTime(2026, 3, 1, 8, 30, 0);
        string errorDesc = "";

        // Master rows made through Service1, as the code held in a row.
        string Unit(string name)
        {
            // The create result is ignored. A failed create surfaces as Single throwing when the
            // name is not found.
            service.CreateNewProductionUnitMaster(name, "1", "admin", "2026", "A", ref errorDesc);
            return service.GetAllProductionUnitMaster(0).Single(u => u.UnitName == name).ProductionId.ToString();
        }

        string Process(string name)
        {
            service.CreateNewStageOfProcessMaster(name, "1", "admin", "2026", "A", ref errorDesc);
            return service.GetAllStageProcessMaster(0).Single(s => s.NameOfProcess == name).StageProcess_ID.ToString();
        }

        string Reason(string name)
        {
            service.CreateNewREJECTIONREASONMaster(name, "1", "A", "2026", ref errorDesc);
            return service.GetAllREJECTIONREASONMaster(0).Single(r => r.ReasonName == name).RejectionReasionId.ToString();
        }

        string Item(string name)
        {
            // The new item is read back through GetAllItemMaster with "1" as its second argument.
            // Single needs the new design to be among the rows that read returns.
            service.CreateNewItem(name, "1", "1", "0", "1", "9", "kg", "2", "1.5", "2.5", "1", "admin", "2026", "A", date, "2", "10", "G1", "200", "0", "CI", "0", ref errorDesc);
            return service.GetAllItemMaster(0, "1").Single(i => i.DesignName == name).Item_Id.ToString();
        }

        string Vendor(string name)
        {
            service.CreateNewVendorMaster(name, "Street 1", "9876543210", "v@x.in", "x.in", "Ravi", "Buyer", "r@x.in", "9876543211", "Casting", "Pipe", "1", "admin", "2026", "A", "411001", "GST1", ref errorDesc);
            return service.GetAllVendorMaster(0).Single(v => v.NameOfVendor == name).Vendor_Id.ToString();
        }

        string Customer(string name)
        {
            service.CreateNewCustomerMaster(name, "9876543210", "c@x.in", "Street 2", "Pune", "MH", "IN", "411001", "c.in", "Asha", "Buyer", "a@c.in", "9876543212", name, "pw", "1", "admin", "2026", "A", "GST2", ref errorDesc);
            return service.GetAllCustomerMaster(0).Single(c => c.Name == name).CustomerId.ToString();
        }

        int AddOrderItem(string no, string item, string spec)
        {
            // Returns the service result so callers can assert 1. The last argument "c1" is later
            // expected in Column1.
            return service.CreateNewOrderItemMaster(no, item, spec, "2", "1.5", "100", "10", "90", "4", "23", "6", "20", "2", "1", "25", "200", "G1", "c1", ref errorDesc);
        }

        [Fact]
        public void OrdersAreAddedEditedAndReadBack()
        {
            var no = Unique.Name("LX");
            var name = Unique.Name("Customer");
            var customer = Customer(name);
            // The first order uses placeholder customer "1", and the second uses the real
            // customer.
            Assert.Equal(1, service.CreateNewOrderMaster("1", "98", "a@x.in", "b@x.in", "Casting", "1", "Day", date, date.AddDays(5), no, "PO1", "first", "admin", "A", "2026", "1", ref errorDesc));
            Assert.Equal(1, service.CreateNewOrderMaster(customer, "99", "e@x.in", "f@x.in", "Casting", "1", "Day", date, date.AddDays(6), no + "2", "PO9", "second", "admin", "A", "2026", "1", ref errorDesc));
            // The read by order number returns only this order, not the one numbered no+"2", so it
            // matches the whole number rather than a prefix.
            var first = Assert.Single(service.GetAllOrderMaster(no));

            Assert.Equal(1, service.EditOrderMaster(first.Order_Id, customer, "97", "c@x.in", "d@x.in", "Fettling", "2", "Night", date.AddDays(1), date.AddDays(9), no, "PO2", "edited", "clerk", "B", "2027", "0", ref errorDesc));

            var o = Assert.Single(service.GetAllOrderMaster(no));
            // CustomerName comes back holding the customer id and Name the customer's name, so
            // both are checked.
            Assert.Equal(new[] { customer, name, "97", "c@x.in", "d@x.in", "Fettling", "2", "Night", no, "PO2", "edited", "clerk", "B", "2027", "0" },
                new[] { o.CustomerName, o.Name, o.MobileNo, o.EmailId, o.EmailId2, o.NameOfProcess, o.Unit, o.Shift, o.LORVENEXNo, o.CustomerOrderNo, o.Remark, o.UserId, o.Status, o.FinalYear, o.Active });
            Assert.Equal(new[] { date.AddDays(1), date.AddDays(9) }, new[] { o.PaningFromDate, o.PaningToDate });
            // CreatedDate is not passed in, so it is only checked to be within a day of now.
            Assert.InRange(o.CreatedDate, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            // The second order keeps its own customer order number.
            Assert.Equal("PO9", Assert.Single(service.GetAllOrderMaster(no + "2")).CustomerOrderNo);
        }

        [Fact]
        public void OrderItemsAreAddedUnderTheirOrderEditedAndReadBack()
        {
            var no = Unique.Name("LX");
            var name = Unique.Name("Design");
            var item = Item(name);
            Assert.Equal(1, AddOrderItem(no, item, "first"));
            Assert.Equal(1, AddOrderItem(no, item, "second"));
            // Spacification tells the two items apart, since both share the order number and item.
            var first = service.GetAllOrderItemMaster(0, no).Single(i => i.Spacification == "first");

            Assert.Equal(1, service.EditOrderItemMaster(first.Item_ID, no, item, "edited", "3", "2.5", "50", "5", "45", "2", "12", "4", "10", "3", "2", "30", "150", "G2", ref errorDesc));

            var e = Assert.Single(service.GetAllOrderItemMaster(first.Item_ID, no));
            // Column1 still holds "c1" from creation, because the edit call has no argument for
            // it.
            Assert.Equal(new[] { no, item, name, "edited", "3", "2.5", "50", "5", "45", "2", "12", "4", "10", "3", "2", "30", "150", "G2", "c1" },
                new[] { e.LORVENEXNo, e.Item, e.DesignName, e.Spacification, e.CastWeight, e.FinishedWeight, e.OrderQty, e.StockOnFloor, e.BalanceForProduction, e.NoofPattenrnsforplate, e.NoOfBoxNeeded, e.BoxPerin150KG, e.NoOfBoxPerShift, e.NoOfShiftForTotalOrder, e.TotalNoOfShift12hours, e.BoxWeight, e.TotalOredWeight, e.MetalGrade, e.Column1 });
            // The edited item keeps its place ahead of the second in the list for the order.
            Assert.Equal(new[] { "edited", "second" }, service.GetAllOrderItemMaster(0, no).Select(i => i.Spacification));
        }

        [Fact]
        public void OrdersAndTheirItemsAreReadByTheirLorvenexNo()
        {
            var a = Unique.Name("LX");
            var b = a + "B";
            foreach (var no in new[] { a, b })
            {
                // Return values are ignored here. This test only checks which rows each read
                // returns.
                service.CreateNewOrderMaster("1", "98", "", "", "Casting", "1", "Day", date, date, no, "PO", "", "admin", "A", "2026", "1", ref errorDesc);
            }
            // Item "7" is a bare id string with no item created for it. Only Spacification is
            // checked afterwards.
            AddOrderItem(a, "7", "a1");
            AddOrderItem(a, "7", "a2");
            AddOrderItem(b, "7", "b1");
            var a1 = service.GetAllOrderItemMaster(0, a).First();

            Assert.Equal(new[] { a }, service.GetAllOrderMaster(a).Select(o => o.LORVENEXNo));
            Assert.Equal(new[] { "a1", "a2" }, service.GetAllOrderItemMaster(0, a).Select(i => i.Spacification));
            Assert.Equal(new[] { "b1" }, service.GetAllOrderItemMaster(0, b).Select(i => i.Spacification));
            // An item id from order a read under order b gives nothing, so the id and order-number
            // filters apply together.
            Assert.Empty(service.GetAllOrderItemMaster(a1.Item_ID, b));
            // An empty order number returns every order, so the count is narrowed to the two made
            // here. The same holds for items below.
            Assert.Equal(2, service.GetAllOrderMaster("").Count(o => o.LORVENEXNo == a || o.LORVENEXNo == b));
            Assert.Equal(3, service.GetAllOrderItemMaster(0, "").Count(i => i.LORVENEXNo == a || i.LORVENEXNo == b));
        }

        [Fact]
        public void MaterialPurchaseInwardsAreAddedEditedAndReadBack()
        {
            var remarks = Unique.Name("Inward");
            // The masters are created first but only used in the edit. The create calls use "1"
            // for vendor, unit and item.
            string vendor = Vendor(remarks + "V"), unit = Unit(remarks + "U"), item = Item(remarks + "I");
            // The amounts passed equal qty times rate (5 × 10 = 50, 7 × 11 = 77). So these checks
            // do not tell a stored amount from a computed one.
            Assert.Equal(1, service.CreateNewMaterailPurchaseInwardMaster(date, "1", "1", "1", "5", "10", "50", remarks, "1", "admin", "2026", "A", ref errorDesc));
            Assert.Equal(1, service.CreateNewMaterailPurchaseInwardMaster(date, "1", "1", "1", "6", "10", "60", remarks + "2", "1", "admin", "2026", "A", ref errorDesc));
            var first = service.GetAllMaterailPurchaseInwardMaster(0).Single(m => m.Remarks == remarks);

            Assert.Equal(1, service.EditMaterailPurchaseInwardMaster(first.MaterialPurchaseInword_ID, date.AddDays(1), vendor, unit, item, "7", "11", "77", remarks, "0", "clerk", "2027", "B", ref errorDesc));

            var e = Assert.Single(service.GetAllMaterailPurchaseInwardMaster(first.MaterialPurchaseInword_ID));
            // VendorName, UnitName and Item hold ids, and NameOfVendor, UName and DesignName hold
            // the matching names.
            Assert.Equal(new[] { vendor, remarks + "V", unit, remarks + "U", item, remarks + "I", "7", "11", "77", remarks, "0", "clerk", "2027", "B" },
                new[] { e.VendorName, e.NameOfVendor, e.UnitName, e.UName, e.Item, e.DesignName, e.Qty, e.Rate, e.Amount, e.Remarks, e.IsActive, e.UserID, e.FinalYear, e.Status });
            Assert.Equal(date.AddDays(1), e.Date);
            // Amounts come back as strings, so "60" is compared as text.
            Assert.Equal("60", service.GetAllMaterailPurchaseInwardMaster(0).Single(m => m.Remarks == remarks + "2").Amount);
        }

        [Fact]
        public void OtherMetalIssuesAreAddedEditedAndReadBack()
        {
            var remarks = Unique.Name("Issue");
            string process = Process(remarks + "P"), unit = Unit(remarks + "U"), item = Item(remarks + "I");
            Assert.Equal(1, service.CreateNewOtherMetalIssue(date, "1", "1", "1", "5", remarks, "1", "admin", "2026", "A", ref errorDesc));
            Assert.Equal(1, service.CreateNewOtherMetalIssue(date, "1", "1", "1", "6", remarks + "2", "1", "admin", "2026", "A", ref errorDesc));
            var first = service.GetAllOtherMetalIssue(0).Single(m => m.Remarks == remarks);

            Assert.Equal(1, service.EditOtherMetalIssue(first.MetalIssueId, date.AddDays(1), process, unit, item, "7", remarks, "0", "clerk", "2027", "B", ref errorDesc));

            var e = Assert.Single(service.GetAllOtherMetalIssue(first.MetalIssueId));
            Assert.Equal(new[] { process, remarks + "P", unit, remarks + "U", item, remarks + "I", "7", remarks, "0", "clerk", "2027", "B" },
                new[] { e.NameOfProcess, e.NP, e.UnitName, e.UI, e.Item, e.DesignName, e.Qty, e.Remarks, e.IsActive, e.UserID, e.FinalYear, e.Status });
            Assert.Equal(date.AddDays(1), e.date);
            Assert.Equal("6", service.GetAllOtherMetalIssue(0).Single(m => m.Remarks == remarks + "2").Qty);
        }

        [Fact]
        public void RejectionEntriesAreAddedEditedAndReadBack()
        {
            var remarks = Unique.Name("Reject");
            // A random non-negative number used as the main id, so these entries can be told apart
            // from others sharing one.
            var main = Math.Abs(Guid.NewGuid().GetHashCode());
            string unit = Unit(remarks + "U"), process = Process(remarks + "P"), item = Item(remarks + "I"), reason = Reason(remarks + "R");
            Assert.Equal(1, service.CreateNewRejectionEntry(date, "1", "1", remarks, "A", "1", "1", "5", "1", "admin", "2026", main, ref errorDesc));
            Assert.Equal(1, service.CreateNewRejectionEntry(date, "1", "1", remarks + "2", "A", "1", "1", "6", "1", "admin", "2026", main, ref errorDesc));
            var first = service.GetAllRejectionEntry(0).Single(r => r.Remarks == remarks);

            // The edit also moves the entry to main+1, which MainId must show afterwards.
            Assert.Equal(1, service.EdiRejectionEntry(first.Rejection_Id, date.AddDays(1), unit, process, remarks, item, "0", "7", reason, "clerk", "2027", "B", main + 1, ref errorDesc));

            var e = Assert.Single(service.GetAllRejectionEntry(first.Rejection_Id));
            // Reason holds the reason id and ReasonName its name. The same pairing holds for unit,
            // process and item.
            Assert.Equal(new[] { unit, remarks + "U", process, remarks + "P", item, remarks + "I", reason, remarks + "R", "7", remarks, "0", "clerk", "2027", "B" },
                new[] { e.UnitName, e.UI, e.ProcessName, e.NameOfProcess, e.ItemName, e.DesignName, e.Reason, e.ReasonName, e.RejectQty, e.Remarks, e.IsActive, e.UserID, e.FinalYear, e.Status });
            Assert.Equal(date.AddDays(1), e.Date);
            Assert.Equal(main + 1, e.MainId);
            Assert.Equal("6", service.GetAllRejectionEntry(0).Single(r => r.Remarks == remarks + "2").RejectQty);
        }

        [Fact]
        public void TheFourRejectionReadsReturnTheirEntriesWithReasonAndProcessNames()
        {
            var remarks = Unique.Name("Reject");
            var main = Math.Abs(Guid.NewGuid().GetHashCode());
            string process = Process(remarks + "P"), reason = Reason(remarks + "R");
            service.CreateNewRejectionEntry(date, "1", process, remarks, "A", "1", "1", "5", reason, "admin", "2026", main, ref errorDesc);
            service.CreateNewRejectionEntry(date.AddDays(1), "1", process, remarks + "2", "A", "1", "1", "6", reason, "admin", "2026", main, ref errorDesc);
            // The third entry goes under main+1, so the read by main id below must leave it out.
            service.CreateNewRejectionEntry(date, "1", process, remarks + "3", "A", "1", "1", "7", reason, "admin", "2026", main + 1, ref errorDesc);
            var id = service.GetAllRejectionEntry(0).Single(r => r.Remarks == remarks).Rejection_Id;
            var expected = new[] { remarks, process, remarks + "P", reason, remarks + "R" };

            // Each of these three reads, given one entry id, must return that single entry with
            // the same process and reason names.
            foreach (var read in new Func<int, System.Collections.Generic.List<RejectionEntry>>[] { service.GetAllRejectionEntry, service.RejectionEntryget_GetAll, service.Sp_RejectionEntrysingle_GetAll })
            {
                var r = Assert.Single(read(id));
                Assert.Equal(expected, new[] { r.Remarks, r.ProcessName, r.NameOfProcess, r.Reason, r.ReasonName });
            }
            // Only the two entries under main come back, in creation order.
            var rows = service.RejectionEntryMainid_GetAll(main);
            Assert.Equal(new[] { remarks, remarks + "2" }, rows.Select(r => r.Remarks));
            Assert.Equal(expected, new[] { rows[0].Remarks, rows[0].ProcessName, rows[0].NameOfProcess, rows[0].Reason, rows[0].ReasonName });
            // furanceDate carries the date each entry was created with: date and then date plus
            // one day.
            Assert.Equal(new[] { date, date.AddDays(1) }, rows.Select(r => r.furanceDate));
            // A prefix match on the remarks counts all three entries, whatever their main id.
            Assert.Equal(3, service.GetAllRejectionEntry(0).Count(r => r.Remarks.StartsWith(remarks)));
        }

        [Fact]
        public void DespatchEntriesAreAddedEditedAndReadBack()
        {
            var remarks = Unique.Name("Despatch");
            string unit = Unit(remarks + "U"), item = Item(remarks + "I"), vendor = Vendor(remarks + "V");
            // The seventh argument comes back as CreatedDate. The first row uses date plus one
            // hour so it can be told apart from the main date.
            Assert.Equal(1, service.CreateNewDespatchEntry("1", date, "1", "5", "1", remarks, date.AddHours(1), "1", "admin", "2026", "A", ref errorDesc));
            Assert.Equal(1, service.CreateNewDespatchEntry("1", date, "1", "6", "1", remarks + "2", date, "1", "admin", "2026", "A", ref errorDesc));
            var first = service.GetAllDespatchEntry(0).Single(d => d.Remarks == remarks);

            // The edit has no CreatedDate argument, so that value must survive the edit.
            Assert.Equal(1, service.EditNewDespatchEntry(first.DespatchId, unit, date.AddDays(1), item, "7", vendor, remarks, "0", "clerk", "2027", "B", ref errorDesc));

            var e = Assert.Single(service.GetAllDespatchEntry(first.DespatchId));
            Assert.Equal(new[] { unit, remarks + "U", item, remarks + "I", vendor, remarks + "V", "7", remarks, "0", "clerk", "2027", "B" },
                new[] { e.UnitName, e.Uni, e.itemName, e.DesignName, e.VendorName, e.NameOfVendor, e.qty, e.Remarks, e.IsActive, e.UserID, e.FinalYear, e.Status });
            // e.date takes the edited date, and CreatedDate keeps the hour-later value from
            // creation.
            Assert.Equal(new[] { date.AddDays(1), date.AddHours(1) }, new[] { e.date, e.CreatedDate });
            Assert.Equal("6", service.GetAllDespatchEntry(0).Single(d => d.Remarks == remarks + "2").qty);
        }
    }
}
