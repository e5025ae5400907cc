/*
 * Tests the admin sign-in and nine masters through their own Service1. Most master tests hand the
 * generic AddedEditedAndReadBack helper lambdas that fit a name and an array of extra values into
 * each master's create and edit signatures, plus a read function, an id selector and a field
 * projection. The admin test changes the password and always restores it in a finally block. The
 * machine test checks by hand that each machine keeps the type id it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Admin sign-in and the masters: type, metal, production unit, stage of process, grade, shift,
    /// rejection reason, machine type and machine.
    /// </summary>
    public class MastersTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets a fresh
        /// Service1 and errorDesc.
        /// </summary>
        readonly Service1 service = new Service1();
        /// <summary>
        /// Passed by ref to every service call. It is read back as the failure message on a sign-in
        /// and as the exact error text after a wrong password.
        /// </summary>
        string errorDesc = "";

        [Fact]
        public void TheAdminSignsInWithTheChangedPasswordAndNotTheOldOne()
        {
            var adminId = 0;
            // A return of 1 means the sign-in succeeded and the id was written into adminId.
            Assert.Equal(1, service.AdminLogin("admin", "admin", ref adminId, ref errorDesc));
            Assert.True(adminId > 0, errorDesc);
            var password = Unique.Name("pw");
            try
            {
                Assert.Equal(1, service.AdminChangeLogin(adminId, password, ref errorDesc));
                var newId = 0;
                Assert.Equal(1, service.AdminLogin("admin", password, ref newId, ref errorDesc));
                Assert.Equal(adminId, newId);
                var oldId = adminId;
                // The old password must now fail with -101. It also resets the ref id to 0, even
                // though oldId started out as the real admin id.
                Assert.Equal(-101, service.AdminLogin("admin", "admin", ref oldId, ref errorDesc));
                Assert.Equal("Invalid user name or password.", errorDesc);
                Assert.Equal(0, oldId);
            }
            finally
            {
                // Puts back the password the test signed in with, so later runs can sign in again.
                // The return value is ignored here so that a failure does not hide the test's own
                // error.
                service.AdminChangeLogin(adminId, "admin", ref errorDesc);
            }
        }

        /// <summary>
        /// The read is wrapped in a lambda because GetAllTypeMaster takes a second argument, passed
        /// as "" here. Four extra values land in the fields after the name.
        /// </summary>
        [Fact]
        public void TypesAreAddedEditedAndReadBack() => AddedEditedAndReadBack(4,
            (n, v) => service.CreateNewTypeMaster(n, v[0], v[1], v[2], v[3], ref errorDesc),
            (id, n, v) => service.EditTypeMaster(id, n, v[0], v[1], v[2], v[3], ref errorDesc),
            id => service.GetAllTypeMaster(id, ""), t => t.Type_ID, t => new[] { t.TypeName, t.IsActive, t.UserID, t.FinalYear, t.Status });

        [Fact]
        public void MetalsAreAddedEditedAndReadBack() => AddedEditedAndReadBack(4,
            (n, v) => service.CreateNewMetalMaster(n, v[0], v[1], v[2], v[3], ref errorDesc),
            (id, n, v) => service.EditMetalMaster(id, n, v[0], v[1], v[2], v[3], ref errorDesc),
            service.GetAllMetalMaster, m => m.Metal_ID, m => new[] { m.Metal_Name, m.IsActive, m.UserID, m.FinalYear, m.Status });

        [Fact]
        public void ProductionUnitsAreAddedEditedAndReadBack() => AddedEditedAndReadBack(4,
            (n, v) => service.CreateNewProductionUnitMaster(n, v[0], v[1], v[2], v[3], ref errorDesc),
            (id, n, v) => service.EditProductionUnitMaster(id, n, v[0], v[1], v[2], v[3], ref errorDesc),
            service.GetAllProductionUnitMaster, u => u.ProductionId, u => new[] { u.UnitName, u.IsActive, u.UserID, u.FinalYear, u.Status });

        [Fact]
        public void StagesOfProcessAreAddedEditedAndReadBack() => AddedEditedAndReadBack(4,
            (n, v) => service.CreateNewStageOfProcessMaster(n, v[0], v[1], v[2], v[3], ref errorDesc),
            (id, n, v) => service.EditStageOfProcessMaster(id, n, v[0], v[1], v[2], v[3], ref errorDesc),
            service.GetAllStageProcessMaster, s => s.StageProcess_ID, s => new[] { s.NameOfProcess, s.IsActive, s.UserID, s.FinalYear, s.Status });

        [Fact]
        public void GradesAreAddedEditedAndReadBack() => AddedEditedAndReadBack(4,
            (n, v) => service.CreateNewGradeMaster(n, v[0], v[1], v[2], v[3], ref errorDesc),
            (id, n, v) => service.EditGradeMaster(id, n, v[0], v[1], v[2], v[3], ref errorDesc),
            service.GetAllGradeMaster, g => g.Grade_ID, g => new[] { g.Grade_Name, g.IsActive, g.UserID, g.FinalYear, g.Status });

        /// <summary>
        /// Shifts take five extra values, so the projection has six fields. ShiftHours sits right
        /// after the name and must come back as v[0].
        /// </summary>
        [Fact]
        public void ShiftsAreAddedEditedAndReadBack() => AddedEditedAndReadBack(5,
            (n, v) => service.CreateNewShiftMaster(n, v[0], v[1], v[2], v[3], v[4], ref errorDesc),
            (id, n, v) => service.EditShiftMaster(id, n, v[0], v[1], v[2], v[3], v[4], ref errorDesc),
            service.GetAllShiftMaster, s => s.Shift_ID, s => new[] { s.ShiftName, s.ShiftHours, s.IsActive, s.UserID, s.FinalYear, s.Status });

        /// <summary>
        /// The projection lists Status before FinalYear, so the second extra value (tag "1") is
        /// expected back as Status and the third as FinalYear.
        /// </summary>
        [Fact]
        public void RejectionReasonsAreAddedEditedAndReadBack() => AddedEditedAndReadBack(3,
            (n, v) => service.CreateNewREJECTIONREASONMaster(n, v[0], v[1], v[2], ref errorDesc),
            (id, n, v) => service.EditREJECTIONREASONMaster(id, n, v[0], v[1], v[2], ref errorDesc),
            service.GetAllREJECTIONREASONMaster, r => r.RejectionReasionId, r => new[] { r.ReasonName, r.IsActive, r.Status, r.FinalYear });

        /// <summary>
        /// With a count of 0 each row is just the name, and the value array is empty and unused.
        /// </summary>
        [Fact]
        public void MachineTypesAreAddedEditedAndReadBack() => AddedEditedAndReadBack(0,
            (n, v) => service.MachinTypeMaster_AddNew(n, ref errorDesc),
            (id, n, v) => service.MachinTypeMaster_Edit(id, n, ref errorDesc),
            service.MachinTypeMaster_GetAll, t => t.Id, t => new[] { t.MachineType });

        [Fact]
        public void MachinesAreReadBackUnderTheMachineTypeTheyWereGiven()
        {
            var type = Unique.Name("Lathe");
            Assert.Equal(1, service.MachinTypeMaster_AddNew(type, ref errorDesc));
            // A second type is needed so the edit can move the machine to a different type id.
            Assert.Equal(1, service.MachinTypeMaster_AddNew(type + "2", ref errorDesc));
            var types = service.MachinTypeMaster_GetAll(0);
            var lathe = types.Single(t => t.MachineType == type).Id;
            var mill = types.Single(t => t.MachineType == type + "2").Id;

            var name = Unique.Name("Machine");
            Assert.Equal(1, service.MachinMaster_AddNew(lathe, name, ref errorDesc));
            Assert.Equal(1, service.MachinMaster_AddNew(mill, name + "2", ref errorDesc));
            // Passing 0 lists every machine, so the lookup depends on the unique name matching
            // exactly one row.
            var first = service.MachinMaster_GetAll(0).Single(m => m.MachinName == name);
            Assert.Equal(lathe, first.MachinTypeId);

            // The edit changes both the type and the name in one call.
            Assert.Equal(1, service.MachinMaster_Edit(first.Id, mill, name + "e", ref errorDesc));

            // Passing a real id returns that machine alone.
            var edited = Assert.Single(service.MachinMaster_GetAll(first.Id));
            Assert.Equal(new object[] { mill, name + "e" }, new object[] { edited.MachinTypeId, edited.MachinName });
            // The second machine must still sit under its own type, so the edit touched only the
            // first row.
            Assert.Equal(mill, service.MachinMaster_GetAll(0).Single(m => m.MachinName == name + "2").MachinTypeId);
        }

        // Adds two rows (a unique name and `count` further values each), edits the first, and reads back exactly
        // what was sent: the edited row alone by its id, the second among all rows.
        void AddedEditedAndReadBack<T>(int count, Func<string, string[], int> add, Func<int, string, string[], int> edit,
            Func<int, List<T>> read, Func<T, int> id, Func<T, string[]> fields)
        {
            // Builds the name followed by count tagged values. For count 4 and tag "A" this gives
            // [name, "A0", "A1", "A2", "A3"].
            Func<string, string, string[]> row = (name, tag) => new[] { name }.Concat(Enumerable.Range(0, count).Select(i => tag + i)).ToArray();
            var name = Unique.Name("Master");
            var second = row(name + "2", "B");
            var changed = row(name + "e", "C");
            // Skip(1) drops the name, so add receives only the extra values.
            Assert.Equal(1, add(name, row(name, "A").Skip(1).ToArray()));
            Assert.Equal(1, add(second[0], second.Skip(1).ToArray()));
            // A read with id 0 returns all rows. Single fails if the name matches none or more
            // than one of them.
            var firstId = id(read(0).Single(r => fields(r)[0] == name));

            Assert.Equal(1, edit(firstId, changed[0], changed.Skip(1).ToArray()));

            // Reading by id must give exactly the edited values, for count 4: [name+"e", "C0",
            // "C1", "C2", "C3"].
            Assert.Equal(changed, fields(Assert.Single(read(firstId))));
            // The second row must still hold its "B" values, so the edit stayed on one row.
            Assert.Equal(second, fields(read(0).Single(r => fields(r)[0] == second[0])));
        }
    }
}
