/*
 * Writes item, customer, employee and vendor masters, item details, vendor items and user rights
 * through Service1, and checks employee sign-in before and after a password change. Each text
 * parameter gets its own value from Sent. Read then takes the read model's properties named like
 * the text parameters of the method that wrote them, in parameter order, so a value stored in
 * another column shows as a mismatch. Master makes type, metal and grade rows whose codes all
 * differ, so a name joined on the wrong code cannot match by chance. Every ref error argument goes
 * through the shared errorDesc field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaDex;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Item, customer, employee and vendor masters, item details, vendor items, employee sign-in and user rights.
    /// </summary>
    public class ItemCustomerEmployeeVendorTests
    {
        readonly Service1 service = new Service1();
        readonly DateTime date = new DateTime(2026, 3, 2, 9, 15, 0);
        /// <summary>
        /// Passed by ref to every Service1 call, so it holds the error text of the last one.
        /// </summary>
        string errorDesc = "";

        // A distinct value for each text parameter, so that a column mixed up with another shows.
        static string[] Sent(string prefix, int count)
        {
            var tag = Unique.Name(prefix);
            // For a count of 3, gives tag + "_0", tag + "_1" and tag + "_2", all starting with one
            // unique tag.
            return Enumerable.Range(0, count).Select(i => tag + "_" + i).ToArray();
        }

        // The model's values of the text parameters of a Service1 method, in the parameters' order.
        static string[] Read(object model, string method) => typeof(Service1).GetMethod(method).GetParameters()
            .Where(p => p.ParameterType == typeof(string)).Select(p => (string)model.GetType().GetProperty(p.Name).GetValue(model)).ToArray();

        // A new master row whose code is none of those taken, so that a join on the wrong code shows.
        static (string code, string name) Master(Func<string, int> create, Func<string, int> idOf, params string[] taken)
        {
            // Each attempt creates a new row. A row whose id equals a code already taken is left
            // in the table, and another is made.
            while (true)
            {
                var name = Unique.Name("Master");
                Assert.Equal(1, create(name));
                // The code is the new row's id as text. For example, a type with id 7 makes a
                // metal with id 7 be discarded.
                var code = idOf(name).ToString();
                if (!taken.Contains(code))
                {
                    return (code, name);
                }
            }
        }

        int AddItem(string[] v)
        {
            // CreateNewItem takes 21 texts with the date between v[13] and v[14]. The item is then
            // found by its DesignName, v[0].
            Assert.Equal(1, service.CreateNewItem(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], date,
                v[14], v[15], v[16], v[17], v[18], v[19], v[20], ref errorDesc));
            return service.GetAllItemMaster(0, "").Single(i => i.DesignName == v[0]).Item_Id;
        }

        void AddCustomer(string[] v) => Assert.Equal(1, service.CreateNewCustomerMaster(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8],
            v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], ref errorDesc));

        int AddEmployee(string[] v)
        {
            Assert.Equal(1, service.CreateNewEmployeeMaster(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], ref errorDesc));
            // The employee is found by its Name, v[0].
            return service.GetAllEmployeeMaster(0).Single(e => e.Name == v[0]).EmployeeId;
        }

        void AddVendor(string[] v) => Assert.Equal(1, service.CreateNewVendorMaster(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9],
            v[10], v[11], v[12], v[13], v[14], v[15], v[16], ref errorDesc));

        [Fact]
        public void ItemsAreAddedEditedAndReadBackWithTheirTypeMetalAndGradeNames()
        {
            // A second item that the edit must leave as it was created.
            var second = Sent("Item", 21);
            var id = AddItem(Sent("Item", 21));
            AddItem(second);
            // Type, metal and grade codes all differ, so each joined name must come from its own
            // code.
            var type = Master(n => service.CreateNewTypeMaster(n, "1", "admin", "2026", "A", ref errorDesc),
                n => service.GetAllTypeMaster(0, "").Single(t => t.TypeName == n).Type_ID);
            var metal = Master(n => service.CreateNewMetalMaster(n, "1", "admin", "2026", "A", ref errorDesc),
                n => service.GetAllMetalMaster(0).Single(m => m.Metal_Name == n).Metal_ID, type.code);
            var grade = Master(n => service.CreateNewGradeMaster(n, "1", "admin", "2026", "A", ref errorDesc),
                n => service.GetAllGradeMaster(0).Single(g => g.Grade_Name == n).Grade_ID, type.code, metal.code);
            // v[1], v[2] and v[16] carry the type, metal and grade codes. The other 18 texts are
            // distinct.
            var v = Sent("Item", 21);
            v[1] = type.code;
            v[2] = metal.code;
            v[16] = grade.code;

            // The edit sends the next day's date, which must replace the created date.
            Assert.Equal(1, service.EditItem(id, v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], date.AddDays(1),
                v[14], v[15], v[16], v[17], v[18], v[19], v[20], ref errorDesc));

            var item = Assert.Single(service.GetAllItemMaster(id, ""));
            // Every text parameter of EditItem must read back into its own property, in order.
            Assert.Equal(v, Read(item, "EditItem"));
            Assert.Equal(new[] { type.name, metal.name, grade.name }, new[] { item.TypeName, item.Metal_Name, item.Grade_Name });
            Assert.Equal(date.AddDays(1), item.CreatedDate);
            // The second item keeps its created values and the original date.
            var other = service.GetAllItemMaster(0, "").Single(i => i.DesignName == second[0]);
            Assert.Equal(second, Read(other, "CreateNewItem"));
            Assert.Equal(date, other.CreatedDate);
        }

        [Fact]
        public void ItemsAreReadByIdAndByIsActiveWithAnEmptyIsActiveForAll()
        {
            var active = Sent("Item", 21);
            var inactive = Sent("Item", 21);
            // v[10] is the isActive column here.
            active[10] = "1";
            inactive[10] = "0";
            var ids = new[] { AddItem(active), AddItem(inactive) };
            // Only this test's two items are kept, in the order they are listed.
            int[] Listed(int id, string isActive) => service.GetAllItemMaster(id, isActive).Select(i => i.Item_Id).Where(ids.Contains).ToArray();

            Assert.Equal(new[] { ids[0] }, Listed(0, "1"));
            Assert.Equal(new[] { ids[1] }, Listed(0, "0"));
            // An empty or null isActive lists both items.
            Assert.Equal(ids, Listed(0, ""));
            Assert.Equal(ids, Listed(0, null));
            // With an id, only that item is read.
            Assert.Equal(ids[1], Assert.Single(service.GetAllItemMaster(ids[1], "")).Item_Id);
            // The id and the isActive filter both apply: the active item is not read with "0".
            Assert.Empty(service.GetAllItemMaster(ids[0], "0"));
        }

        [Fact]
        public void CustomersAreAddedEditedAndReadBack()
        {
            var first = Sent("Customer", 20);
            var second = Sent("Customer", 20);
            var v = Sent("Customer", 20);
            AddCustomer(first);
            AddCustomer(second);
            // The first customer is found by its Name, v[0], and is the one edited.
            var id = service.GetAllCustomerMaster(0).Single(c => c.Name == first[0]).CustomerId;

            Assert.Equal(1, service.EditCustomerMaster(id, v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13],
                v[14], v[15], v[16], v[17], v[18], v[19], ref errorDesc));

            Assert.Equal(v, Read(Assert.Single(service.GetAllCustomerMaster(id)), "EditCustomerMaster"));
            // The second customer keeps the values it was created with.
            Assert.Equal(second, Read(service.GetAllCustomerMaster(0).Single(c => c.Name == second[0]), "CreateNewCustomerMaster"));
        }

        [Fact]
        public void ItemGetAllFillsTheCustomersAndTheItemDetailsOfAMobileNumber()
        {
            var mobile = Unique.Name("Mobile");
            var customers = new[] { Sent("Customer", 20), Sent("Customer", 20), Sent("Customer", 20) };
            // v[1] is the customer's mobile number here. Two customers share it, and the third has
            // its own.
            customers[0][1] = customers[1][1] = mobile;
            foreach (var c in customers)
            {
                AddCustomer(c);
            }
            var items = new[] { Sent("Item", 21), Sent("Item", 21) };
            var codes = items.Select(i => AddItem(i).ToString()).ToArray();
            Assert.Equal(1, service.CreateNewItemMasterDetail(codes[0], mobile, ref errorDesc));
            Assert.Equal(1, service.CreateNewItemMasterDetail(codes[1], mobile, ref errorDesc));
            // This detail is under the third customer's number, so it must not be read for the
            // shared one.
            Assert.Equal(1, service.CreateNewItemMasterDetail(codes[0], customers[2][1], ref errorDesc));

            var listOrder = new List<CustomerMaster>();
            var listOrderProduct = new List<ItemDetail>();
            // Both lists are filled by ref: the customers with the number, and its item details
            // with their design names.
            service.ItemGetALL(mobile, ref listOrder, ref listOrderProduct);

            // Both customers with the number come back in the order they were added.
            Assert.Equal(new[] { customers[0][0], customers[1][0] }, listOrder.Select(c => c.Name));
            Assert.Equal(codes, listOrderProduct.Select(d => d.Item_Id.ToString()));
            Assert.Equal(new[] { items[0][0], items[1][0] }, listOrderProduct.Select(d => d.DesignName));
            // A detail is read by its own id, with the item code and the mobile number, the latter
            // returned in UserName.
            var detail = Assert.Single(service.GetAllItemDetail(listOrderProduct[1].ItemDetail_ID));
            Assert.Equal(new[] { codes[1], mobile, items[1][0] }, new[] { detail.Item, detail.UserName, detail.DesignName });
        }

        [Fact]
        public void EmployeesAreAddedEditedAndReadBack()
        {
            var second = Sent("Employee", 11);
            var v = Sent("Employee", 11);
            // The first employee is edited. The second one is the check that other rows are
            // untouched.
            var id = AddEmployee(Sent("Employee", 11));
            AddEmployee(second);

            Assert.Equal(1, service.EditEmployeeMaster(id, v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], ref errorDesc));

            Assert.Equal(v, Read(Assert.Single(service.GetAllEmployeeMaster(id)), "EditEmployeeMaster"));
            Assert.Equal(second, Read(service.GetAllEmployeeMaster(0).Single(e => e.Name == second[0]), "CreateNewEmployeeMaster"));
        }

        [Fact]
        public void AnEmployeeSignsInByUserNameAndPasswordAndAfterAChangeOnlyByTheNewPassword()
        {
            var v = Sent("Employee", 11);
            var id = AddEmployee(v);
            var signedIn = 0;
            // v[10] serves as the user name and v[5] as the password. A match returns 1 and sets
            // the employee id.
            Assert.Equal(1, service.EmployeeLogin(v[10], v[5], ref signedIn, ref errorDesc));
            Assert.Equal(id, signedIn);

            // A wrong password returns -101 with this message and resets the id to 0.
            Assert.Equal(-101, service.EmployeeLogin(v[10], v[5] + "x", ref signedIn, ref errorDesc));
            Assert.Equal("Invalid user name or password.", errorDesc);
            Assert.Equal(0, signedIn);
            // A wrong user name fails the same way.
            Assert.Equal(-101, service.EmployeeLogin(v[10] + "x", v[5], ref signedIn, ref errorDesc));

            var password = Unique.Name("pw");
            Assert.Equal(1, service.EmployeeChangePasswordLogin(id, password, ref errorDesc));
            // Once the password is changed, the old one no longer signs in.
            Assert.Equal(-101, service.EmployeeLogin(v[10], v[5], ref signedIn, ref errorDesc));
            Assert.Equal(1, service.EmployeeLogin(v[10], password, ref signedIn, ref errorDesc));
            Assert.Equal(id, signedIn);
        }

        [Fact]
        public void VendorsAreAddedEditedAndReadBack()
        {
            var first = Sent("Vendor", 17);
            var second = Sent("Vendor", 17);
            var v = Sent("Vendor", 17);
            AddVendor(first);
            AddVendor(second);
            var id = service.GetAllVendorMaster(0).Single(x => x.NameOfVendor == first[0]).Vendor_Id;

            Assert.Equal(1, service.EditVendorMaster(id, v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13],
                v[14], v[15], v[16], ref errorDesc));

            Assert.Equal(v, Read(Assert.Single(service.GetAllVendorMaster(id)), "EditVendorMaster"));
            Assert.Equal(second, Read(service.GetAllVendorMaster(0).Single(x => x.NameOfVendor == second[0]), "CreateNewVendorMaster"));
        }

        [Fact]
        public void VendorItemsAreReadBackWithTheirDesignNamesByTheVendorsMobileNumber()
        {
            // Two vendor items go under this number and one under another, which the filter must
            // leave out.
            var mobile = Unique.Name("Mobile");
            var items = new[] { Sent("Item", 21), Sent("Item", 21) };
            var codes = items.Select(i => AddItem(i).ToString()).ToArray();
            Assert.Equal(1, service.CreateNewVendorMasterItem(codes[0], mobile, ref errorDesc));
            Assert.Equal(1, service.CreateNewVendorMasterItem(codes[1], mobile, ref errorDesc));
            Assert.Equal(1, service.CreateNewVendorMasterItem(codes[0], mobile + "x", ref errorDesc));

            // Rows are read in the order they were added, with the design name joined from the
            // item code.
            var added = service.GetAllVendorMasterItem(0).Where(i => i.MobileNo == mobile).ToList();
            Assert.Equal(codes, added.Select(i => i.Item));
            Assert.Equal(new[] { items[0][0], items[1][0] }, added.Select(i => i.DesignName));
            // A single row is read by its own id.
            var one = Assert.Single(service.GetAllVendorMasterItem(added[1].VendorItemDetail_ID));
            Assert.Equal(new[] { codes[1], mobile, items[1][0] }, new[] { one.Item, one.MobileNo, one.DesignName });
        }

        [Fact]
        public void UserRightsAreReadByEmployeeAndByRowIdWithEveryRightWritten()
        {
            var employees = new[] { Sent("Employee", 11), Sent("Employee", 11) };
            var ids = employees.Select(AddEmployee).ToArray();
            // Two rows of 36 distinct rights, both under the first employee.
            var rights = new[] { Sent("Right", 36), Sent("Right", 36) };
            foreach (var f in rights)
            {
                Assert.Equal(1, service.Userreight_AddNew(ids[0], f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], f[12],
                    f[13], f[14], f[15], f[16], f[17], f[18], f[19], f[20], f[21], f[22], f[23], f[24], f[25], f[26], f[27], f[28], f[29], f[30],
                    f[31], f[32], f[33], f[34], f[35], ref errorDesc));
            }
            var rows = service.UserRight_GetAll(ids[0]);
            // Reading by employee returns both rows, in the order added, each right in its own
            // column.
            Assert.Equal(rights, rows.Select(r => Read(r, "Userreight_AddNew")));

            var v = Sent("Right", 36);
            // The edit moves the first row to the second employee and rewrites every right.
            Assert.Equal(1, service.Userreight_EditNew(rows[0].Id, ids[1], v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11],
                v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23], v[24], v[25], v[26], v[27], v[28], v[29],
                v[30], v[31], v[32], v[33], v[34], v[35], ref errorDesc));

            // Reads the edited row by its row id, with the employee's user name, v[10], joined in.
            var edited = Assert.Single(service.UserRight_GetAlluser(rows[0].Id));
            Assert.Equal(v, Read(edited, "Userreight_EditNew"));
            Assert.Equal(ids[1], edited.EmployId);
            Assert.Equal(employees[1][10], edited.UserName);
            // Each employee now has exactly one row: the moved one and the one left behind.
            Assert.Equal(rows[0].Id, Assert.Single(service.UserRight_GetAll(ids[1])).Id);
            Assert.Equal(rows[1].Id, Assert.Single(service.UserRight_GetAll(ids[0])).Id);
        }
    }
}
