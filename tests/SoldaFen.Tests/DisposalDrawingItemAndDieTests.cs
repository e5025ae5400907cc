/*
 * Runs Service1's disposal-entry, drawing-item and die-master calls, and its error reporting,
 * through xUnit facts. Each fact writes rows that carry a generated value and finds them again in
 * the list read with 0. It then edits one row and reads it back alone by its id. The failure facts
 * check the return code and the text left in the ref errorDesc field, which every call of a fact
 * shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaDex;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Disposal entry, drawing item master and die master, and the rules of their contexts.
    /// </summary>
    public class DisposalDrawingItemAndDieTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each fact starts with its own service and
        /// an empty errorDesc.
        /// </summary>
        readonly Service1 service = new Service1();
        readonly DateTime date = new DateTime(2026, 3, 1, 8, 30, 0);
        string errorDesc = "";

        [Fact]
        public void DisposalEntriesAreAddedEditedAndReadBack()
        {
            // The generated remarks are the only way the fact finds its row in the list read with
            // 0, so they must not match any row already stored.
            var remarks = Unique.Name("Disposal");
            Assert.Equal(1, service.CreateNewDisposalEntry("1", date, "7", "5", "12.5", remarks, date, "1", "admin", "2026", "A", ref errorDesc));
            Assert.Equal(1, service.CreateNewDisposalEntry("1", date, "8", "6", "13.5", remarks + "2", date, "1", "admin", "2026", "A", ref errorDesc));
            var first = service.GetAllDisposalEntry(0).Single(d => d.Remarks == remarks);

            Assert.Equal(1, service.EditNewDisposalEntry(first.DisposalId, "2", date, "9", "4", "10", remarks, "0", "clerk", "2027", "B", ref errorDesc));

            var edited = Assert.Single(service.GetAllDisposalEntry(first.DisposalId));
            // The nine strings are compared in the order they were passed to the edit, so a value
            // written to or read from the wrong field fails here.
            Assert.Equal(new[] { "2", "9", "4", "10", remarks, "0", "clerk", "2027", "B" },
                new[] { edited.UnitName, edited.item, edited.Qty, edited.Weight, edited.Remarks, edited.IsActive, edited.UserID, edited.FinalYear, edited.Status });
            // The entry was created with date, 1 March 08:30, in both date arguments, and the edit
            // passes it again; the stored creation time must still equal it to the minute.
            Assert.Equal(date, edited.CreatedDate);
            // The second entry, weight 13.5, must come through the edit of the first one
            // unchanged.
            Assert.Equal("13.5", service.GetAllDisposalEntry(0).Single(d => d.Remarks == remarks + "2").Weight);
        }

        [Fact]
        public void DrawingItemsAreAddedEditedAndReadBack()
        {
            var time = Unique.Name("Time");
            Assert.Equal(1, service.DrawingItemMaster_AddNew(1, 2, 3, time, "10", ref errorDesc));
            Assert.Equal(1, service.DrawingItemMaster_AddNew(4, 5, 6, time + "2", "20", ref errorDesc));
            var first = service.DrawingItemMaster_GetAll(0).Single(d => d.MachineTime == time);

            Assert.Equal(1, service.DrawingItemMaster_Edit(first.Id, 7, 8, 9, time, "30", ref errorDesc));

            var edited = Assert.Single(service.DrawingItemMaster_GetAll(first.Id));
            Assert.Equal(new[] { 7, 8, 9 }, new[] { edited.ItemId, edited.MachinMasterId, edited.StageProcessId });
            Assert.Equal("30", edited.ClampintTime);
            Assert.Equal(5, service.DrawingItemMaster_GetAll(0).Single(d => d.MachineTime == time + "2").MachinMasterId);
        }

        [Fact]
        public void DiesAreInsertedUpdatedAndReadBackWithTheirSpecialTestsJoined()
        {
            // Math.Abs of a fresh Guid's hash gives a non-negative drawing number that changes
            // from run to run.
            var drawingNo = Math.Abs(Guid.NewGuid().GetHashCode());
            var die = new DieMasterRequestModel { DrawingNo = drawingNo, NoOfCavities = 4, CastingWeight = 12.5m, NetWeight = 11.25m, FinishWeight = 10.125m, SurfaceTreatment = 2, HeatTreatment = true, SpecialTest = new List<int> { 1, 2 }, CreatedBy = 1 };
            var id = service.DieMaster_Insert(die, ref errorDesc);
            Assert.True(id > 0, errorDesc);
            // A second insert with only DrawingNo set must get a larger id than the first.
            Assert.True(service.DieMaster_Insert(new DieMasterRequestModel { DrawingNo = drawingNo + 1 }, ref errorDesc) > id);

            var listed = service.DieMaster_GetAll().Single(d => d.DieMasterId == id);
            // The SpecialTest list { 1, 2 } lists back as the comma-joined text "1,2".
            Assert.Equal("1,2", listed.SpecialTest);
            Assert.Equal(new[] { 4m, 12.5m, 11.25m, 10.125m }, new[] { listed.NoOfCavities, listed.CastingWeight, listed.NetWeight, listed.FinishWeight });
            // Anodizing was never set and reads false; IsActive was never set either, yet it must
            // read true.
            Assert.True(listed.HeatTreatment && !listed.Anodizing && listed.IsActive);

            die.DieMasterId = id;
            die.Anodizing = true;
            die.SpecialTest = new List<int> { 3 };
            die.ModifiedBy = 2;
            Assert.Equal(1, service.DieMaster_Update(die, ref errorDesc));

            var one = service.DieMaster_GetOne(id);
            Assert.Equal(drawingNo, one.DrawingNo);
            // Updating with SpecialTest { 3 } leaves only "3", so the update replaces the earlier
            // 1 and 2 rather than adding to them.
            Assert.Equal("3", one.SpecialTestString);
            Assert.True(one.Anodizing);
            Assert.Equal(2, one.ModifiedBy);
        }

        [Fact]
        public void ANegativeCodeComesBackWithTheErrorsText()
        {
            var adminId = 0;
            // A wrong password makes AdminLogin return -101 and leave the matching message in
            // errorDesc.
            Assert.Equal(-101, service.AdminLogin("admin", Unique.Name("wrong"), ref adminId, ref errorDesc));
            Assert.Equal("Invalid user name or password.", errorDesc);
        }

        [Fact]
        public void AFailedWriteIsRolledBackAndReportedAsMinusOneWithItsMessage()
        {
            var remarks = Unique.Name("Disposal");
            // An unset date is outside SQL Server's datetime range, so the command throws.
            Assert.Equal(-1, service.CreateNewDisposalEntry("1", default(DateTime), "7", "5", "1", remarks, date, "1", "admin", "2026", "A", ref errorDesc));
            Assert.Contains("SqlDateTime overflow", errorDesc);
            // The insert failed on its first date, and no row with its remarks is left in the
            // list.
            Assert.DoesNotContain(service.GetAllDisposalEntry(0), d => d.Remarks == remarks);
        }

        [Fact]
        public void Service1ReportsADatabaseErrorRatherThanThrowing()
        {
            // A NoOfCavities of 1e20 overflows the column, as the asserted "numeric field
            // overflow" text shows; Service1 returns -1 and puts the database's message in
            // errorDesc instead of throwing.
            var die = new DieMasterRequestModel { DrawingNo = 1, NoOfCavities = 1e20m };
            Assert.Equal(-1, service.DieMaster_Insert(die, ref errorDesc));
            Assert.Contains("numeric field overflow", errorDesc);
        }
    }
}
