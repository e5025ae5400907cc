/*
 * Runs Service1's finishing and machining logs through xUnit facts that follow one order. A fact
 * creates the masters it needs, adds two headers, then edits the first and reads it back alone by
 * its id. Next it adds two child rows under the first header and one under the second, and checks
 * them with Rows. Finally it edits one row and reads that row alone. Each fact marks its data with
 * one generated name so its rows can be picked out of lists read with 0, and every call writes its
 * message into the shared errorDesc, which the id asserts print when they fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Heat treatment, CNC machine, hardness, anodizing, galvanizing, short machine and fettling
    /// production: added, edited and read back with their masters' display names; a header's new id
    /// comes back through its ref parameter; its rows read under it only, or alone by their id.
    /// </summary>
    public class FinishingAndMachiningTests
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so service and errorDesc are not carried from
        /// one fact to the next.
        /// </summary>
        readonly Service1 service = new Service1();
        readonly DateTime date = new DateTime(2026, 3, 2, 7, 15, 0);
        /// <summary>
        /// edited differs from date in day, hour, minute and second, so an edit that kept the old
        /// date or dropped the seconds fails the header asserts.
        /// </summary>
        readonly DateTime edited = new DateTime(2026, 3, 3, 16, 45, 30);
        string errorDesc = "";

        /// <summary>
        /// O boxes mixed values into one array so Assert.Equal compares them element by element
        /// with Equals; each expected value must therefore have its property's type, which is why
        /// the short-machine header's UnitId is expected as text and the fettling one's as an int.
        /// </summary>
        static object[] O(params object[] values) => values;

        // n values that name their test and their place: p0, p1, ...
        static string[] V(string p, int n) => Enumerable.Range(0, n).Select(i => p + i).ToArray();

        // Rows a, b were added under header h, c under other: each header reads its own rows, a's id reads a.
        static int Rows<T>(Func<int, int, List<T>> read, Func<T, int> id, Func<T, string> key, int h, int other, string a, string b, string c)
        {
            // read(0, h) lists header h's rows; a then b is asserted in that order, so rows must
            // come back in the order they were added.
            Assert.Equal(new[] { a, b }, read(0, h).Select(key));
            // Header other must list only c, so rows never show under a header they were not added
            // to.
            Assert.Equal(new[] { c }, read(0, other).Select(key));
            // a's own id is taken from the first listed row and read with header 0, which must
            // return a alone; the id is returned so the caller can edit that row.
            var aId = id(read(0, h)[0]);
            Assert.Equal(a, key(Assert.Single(read(aId, 0))));
            return aId;
        }

        int Metal(string name)
        {
            // The create's return code is not checked; if it fails, Single below throws because
            // nothing matches.
            service.CreateNewMetalMaster(name, "1", "admin", "2026", "A", ref errorDesc);
            return service.GetAllMetalMaster(0).Single(m => m.Metal_Name == name).Metal_ID;
        }

        int Item(string name)
        {
            // Only the design name varies; the item is found again by it in the list read with 0
            // and an empty string.
            service.CreateNewItem(name, "1", "1", "0", "0", "0", "kg", "1", "1", "1", "1", "admin", "2026", "A", date, "", "", "", "", "", "", "", ref errorDesc);
            return service.GetAllItemMaster(0, "").Single(i => i.DesignName == name).Item_Id;
        }

        int Unit(string name)
        {
            // Unit and Vendor follow the same create-then-find-by-name steps and return the new
            // row's id.
            service.CreateNewProductionUnitMaster(name, "1", "admin", "2026", "A", ref errorDesc);
            return service.GetAllProductionUnitMaster(0).Single(u => u.UnitName == name).ProductionId;
        }

        int Vendor(string name)
        {
            service.CreateNewVendorMaster(name, "", "", "", "", "", "", "", "", "", "", "1", "admin", "2026", "A", "", "", ref errorDesc);
            return service.GetAllVendorMaster(0).Single(v => v.NameOfVendor == name).Vendor_Id;
        }

        [Fact]
        public void HeatTreatmentsAreAddedEditedAndReadBackWithTheirMetalName()
        {
            var doc = Unique.Name("Heat");
            var metal = doc + "Metal";
            var metalId = Metal(metal);
            var a = V(doc + "a", 12);
            var e = V(doc + "e", 12);
            // The first header starts with metal 0 and the twelve a values; the second has the
            // metal and drawing number "D", and shows that the edit touched only the first header.
            Assert.Equal(1, service.HeatTreatment_AddNew(doc, 0, date, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], ref errorDesc));
            Assert.Equal(1, service.HeatTreatment_AddNew(doc + "2", metalId, date, "D", "5", "", "", "", "", "", "", "", "", "", "", ref errorDesc));
            var first = service.HeatTreatment_GetAll(0).Single(h => h.DocNo == doc);

            // The edit moves the header to metalId and the edited date, and replaces all twelve
            // text fields with the e values in the same order.
            Assert.Equal(1, service.HeatTreatment_EditNew(first.HeatId, doc, metalId, edited, e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], e[9], e[10], e[11], ref errorDesc));

            var h1 = Assert.Single(service.HeatTreatment_GetAll(first.HeatId));
            Assert.Equal(e, new[] { h1.DrawingNo, h1.Noofpcs, h1.wtg, h1.Typeofcycle, h1.Tempsetting, h1.Sokinghour, h1.SokingMinutes, h1.Startcycle, h1.Finishcycle, h1.TotalHours, h1.Quenchingtypeof, h1.Remarks });
            // No heat-treatment call writes Metal_Name, so it must come from the metal master row
            // that metalId names.
            Assert.Equal(O(doc, metalId, edited, metal), O(h1.DocNo, h1.Metaltype, h1.Date, h1.Metal_Name));
            Assert.Equal("D", service.HeatTreatment_GetAll(0).Single(h => h.DocNo == doc + "2").DrawingNo);
        }

        [Fact]
        public void CncLogsAreAddedEditedAndReadWithTheirRowsAndToolsUnderTheirOwnHeader()
        {
            var doc = Unique.Name("Cnc");
            service.MachinMaster_AddNew(0, doc + "Machine", ref errorDesc);
            var machineId = service.MachinMaster_GetAll(0).Single(m => m.MachinName == doc + "Machine").Id;
            var itemId = Item(doc + "Design");
            service.CreateNewStageOfProcessMaster(doc + "Process", "1", "admin", "2026", "A", ref errorDesc);
            var processId = service.GetAllStageProcessMaster(0).Single(s => s.NameOfProcess == doc + "Process").StageProcess_ID;
            int id = 0, other = 0;
            // The first header is added with machine 0 and the second with the real machine; the
            // ref argument receives each new header's id.
            Assert.Equal(1, service.Cncmachine_AddNew(doc, "3", date, 4, 5, ref id, 0, ref errorDesc));
            Assert.Equal(1, service.Cncmachine_AddNew(doc + "2", "6", date, 7, 8, ref other, machineId, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.Cncmachine_Edit(id, doc, "9", edited, 10, 11, machineId, ref errorDesc));
            var h = Assert.Single(service.CncMachinProduction_GetAll(id));
            // MetalType was passed as "9" and reads back as the int 9, while dayshift and
            // neightshift read back as "10" and "11", the text of the int shifts 10 and 11;
            // MachinName comes from the machine master.
            Assert.Equal(O(doc, 9, edited, 10, 11, "10", "11", machineId, doc + "Machine"),
                O(h.DocNo, h.MetalType, h.Date, h.Shiftday, h.ShiftNight, h.dayshift, h.neightshift, h.MachinMasterId, h.MachinName));

            // addRow spreads the 23 values over the text fields around two zero ids, which the
            // edit later sets to the item and the process; s[0] lands in TimeFromTo, the key Rows
            // lists by.
            Func<int, string[], int> addRow = (cnc, s) => service.Cncmachineone_AddNew(cnc, s[0], 0, s[1], 0, s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17], s[18], s[19], s[20], s[21], s[22], ref errorDesc);
            string[] a = V(doc + "a", 23), e = V(doc + "e", 23);
            Assert.Equal(1, addRow(id, a));
            Assert.Equal(1, addRow(id, V(doc + "b", 23)));
            Assert.Equal(1, addRow(other, V(doc + "c", 23)));
            var rowId = Rows(service.CncMachinProductionOne_GetAll, r => r.CncId1, r => r.TimeFromTo, id, other, a[0], doc + "b0", doc + "c0");
            Assert.Equal(1, service.Cncmachineone_Edit(rowId, e[0], itemId, e[1], processId, e[2], e[3], e[4], e[5], e[6], e[7], e[8], e[9], e[10], e[11], e[12], e[13], e[14], e[15], e[16], e[17], e[18], e[19], e[20], e[21], e[22], ref errorDesc));
            var r1 = Assert.Single(service.CncMachinProductionOne_GetAll(rowId, 0));
            // The 23 e values are compared with the properties in the order the edit takes them,
            // so any swapped pair of fields fails.
            Assert.Equal(e, new[] { r1.TimeFromTo, r1.OperatorName, r1.CycleTimeMachin, r1.CycleTimeClamp, r1.TotalTime, r1.QuantityTarget, r1.QuantityActual, r1.Remarks,
                r1.RequiredDimensions, r1.RequiredDimensionstwo, r1.RequiredDimensionsthree, r1.ActualDimensions, r1.ReadingOpening, r1.ReadingClosing, r1.TotalReading,
                r1.TimeFromEnd, r1.CycleTotalTime, r1.RequiredDimensionsfour, r1.RequiredDimensionsfive, r1.ActualDimensionstwo, r1.ActualDimensionsthree, r1.ActualDimensionsfour, r1.ActualDimensionsfive });
            // DrawingNo holds the item id and JobTitle the stage process id; the row reads back
            // those masters' design and process names and its header's id.
            Assert.Equal(O(itemId, processId, id, doc + "Design", doc + "Process"), O(r1.DrawingNo, r1.JobTitle, r1.CncId, r1.DesignName, r1.NameOfProcess));

            Assert.Equal(1, service.Cncmachinetwo_AddNew(id, doc + "ta", "1", "2", "3", "4", ref errorDesc));
            Assert.Equal(1, service.Cncmachinetwo_AddNew(id, doc + "tb", "", "", "", "", ref errorDesc));
            Assert.Equal(1, service.Cncmachinetwo_AddNew(other, doc + "tc", "", "", "", "", ref errorDesc));
            // Tool rows get the same check, keyed by ToolType; CncId2 is a tool's own id, and
            // CncId, checked after the edit, is its header's.
            var toolId = Rows(service.CncMachinProductiontwo_GetAll, t => t.CncId2, t => t.ToolType, id, other, doc + "ta", doc + "tb", doc + "tc");
            Assert.Equal(1, service.Cncmachinetwo_Edit(toolId, doc + "te", "5", "6", "7", "8", ref errorDesc));
            var t1 = Assert.Single(service.CncMachinProductiontwo_GetAll(toolId, 0));
            Assert.Equal(O(doc + "te", "5", "6", "7", "8", id), O(t1.ToolType, t1.InsertCorner, t1.Inserts, t1.Make, t1.Reason, t1.CncId));
        }

        [Fact]
        public void HardnessRecordsAreAddedEditedAndReadWithTheirLotQuantitiesUnderTheirOwnHeader()
        {
            var doc = Unique.Name("Hardness");
            int id = 0, other = 0;
            // The ints 1 and 2 land in MetalType and DrawingNo, as the edit with 5 and 6 shows
            // when read back.
            Assert.Equal(1, service.Hardness_AddNew(doc, 1, date, "a", "b", "c", 2, "d", "e", ref id, ref errorDesc));
            Assert.Equal(1, service.Hardness_AddNew(doc + "2", 3, date, "", "", "", 4, "", "", ref other, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.Hardness_EditNew(id, doc, 5, edited, "f", "g", "h", 6, "i", "j", ref errorDesc));
            var h = Assert.Single(service.HardnessRecord_GetAll(id));
            Assert.Equal(O(doc, 5, edited, "f", "g", "h", 6, "i", "j"), O(h.DocNo, h.MetalType, h.Date, h.TypeofTretmentHt, h.TypeofTretmentCast, h.MateriyalGrade, h.DrawingNo, h.LotQty, h.Remarks));

            Assert.Equal(1, service.HardnessLotQty_AddNew(doc + "a", "1", id, ref errorDesc));
            Assert.Equal(1, service.HardnessLotQty_AddNew(doc + "b", "2", id, ref errorDesc));
            Assert.Equal(1, service.HardnessLotQty_AddNew(doc + "c", "3", other, ref errorDesc));
            // Lot rows are keyed by PerLotQty; HlId is a row's own id and HrId, checked after the
            // edit, its header's.
            var lotId = Rows(service.HardnessLotQty_GetAll, l => l.HlId, l => l.PerLotQty, id, other, doc + "a", doc + "b", doc + "c");
            Assert.Equal(1, service.HardnessLotQty_Edit(lotId, doc + "e", "4", ref errorDesc));
            var l1 = Assert.Single(service.HardnessLotQty_GetAll(lotId, 0));
            Assert.Equal(O(doc + "e", "4", id), O(l1.PerLotQty, l1.HardnesObtain, l1.HrId));
        }

        [Fact]
        public void AnodizingLogsAreAddedEditedAndReadWithTheirRowsUnderTheirOwnHeader()
        {
            var doc = Unique.Name("Anodizing");
            string[] a = V(doc + "a", 9), e = V(doc + "e", 9);
            int id = 0, other = 0;
            // Anodizing headers carry no document number, so the two headers are told apart only
            // by the ids returned through ref.
            Assert.Equal(1, service.Anodiszing_AddNew(1, date, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], ref id, ref errorDesc));
            Assert.Equal(1, service.Anodiszing_AddNew(2, date, doc + "2", "", "", "", "", "", "", "", "", ref other, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.Anodiszing_Edit(id, 3, edited, e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], ref errorDesc));
            var h = Assert.Single(service.Anodiszing_GetAlll(id));
            Assert.Equal(e, new[] { h.Aluwire, h.Titaniumbolts, h.Dmwater, h.SulphuricAcid, h.Nitricacid, h.CausticSoda, h.Starttimeofchillingplant, h.StartEnergyreading, h.CloseEnergyreading });
            Assert.Equal(O(3, edited), O(h.Metaltype, h.Date));

            Assert.Equal(1, service.Anodiszingone_AddNew(id, doc + "ra", "", "", "", "", "", "", "", "", ref errorDesc));
            Assert.Equal(1, service.Anodiszingone_AddNew(id, doc + "rb", "", "", "", "", "", "", "", "", ref errorDesc));
            Assert.Equal(1, service.Anodiszingone_AddNew(other, doc + "rc", "", "", "", "", "", "", "", "", ref errorDesc));
            // Rows are keyed by StartTime, their first text field; Anodiszingidone is a row's own
            // id, while Anodiszingid links it to the header.
            var rowId = Rows(service.Anodiszingone_GetAll, r => r.Anodiszingidone, r => r.StartTime, id, other, doc + "ra", doc + "rb", doc + "rc");
            Assert.Equal(1, service.Anodiszingone_Edit(rowId, e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], ref errorDesc));
            var r1 = Assert.Single(service.Anodiszingone_GetAll(rowId, 0));
            Assert.Equal(e, new[] { r1.StartTime, r1.FinishTime, r1.Temp, r1.Qty, r1.WeightPerPices, r1.ThicknessMicron, r1.OkPices, r1.Rework, r1.Remark });
            Assert.Equal(id, r1.Anodiszingid);
        }

        [Fact]
        public void GalvanizingLogsAreAddedEditedAndReadWithTheirProductionBreakdownsAndStockUnderTheirOwnHeader()
        {
            var doc = Unique.Name("Galvaniz");
            var metalId = Metal(doc + "Metal");
            var itemId = Item(doc + "Design");
            string[] a = V(doc + "a", 9), e = V(doc + "e", 9);
            int id = 0, other = 0;
            // Both headers start with metal 0; the edit sets metalId, whose name then reads back
            // as Metal_Name.
            Assert.Equal(1, service.Galvaniz_AddNew(doc, 0, date, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], ref id, ref errorDesc));
            Assert.Equal(1, service.Galvaniz_AddNew(doc + "2", 0, date, "", "", "", "", "", "", "", "", "", ref other, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.Galvaniz_Edit(id, doc, metalId, edited, e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], ref errorDesc));
            var h = Assert.Single(service.Galvaniz_GetAll(id));
            Assert.Equal(e, new[] { h.furancestarttime, h.furancemelttime, h.stoptime, h.tempwhenstartrts, h.tempwhenmelt, h.tempwhenstops, h.energymtroread, h.energymtrmeltread, h.cread });
            Assert.Equal(O(doc, metalId, edited, doc + "Metal"), O(h.DocNo, h.MetalType, h.Date, h.Metal_Name));

            // Production rows start with item 0 and are keyed by Qty; the edit sets the item,
            // whose design name then reads back as DesignName.
            Assert.Equal(1, service.Galvanizproduction_AddNew(0, doc + "pa", "", "", "", id, ref errorDesc));
            Assert.Equal(1, service.Galvanizproduction_AddNew(0, doc + "pb", "", "", "", id, ref errorDesc));
            Assert.Equal(1, service.Galvanizproduction_AddNew(0, doc + "pc", "", "", "", other, ref errorDesc));
            var productId = Rows(service.production_GetAll, p => p.GalvanizproductId, p => p.Qty, id, other, doc + "pa", doc + "pb", doc + "pc");
            Assert.Equal(1, service.Galvanizproduction_Edit(productId, itemId, doc + "pe", "1", "2", "3", ref errorDesc));
            var p1 = Assert.Single(service.production_GetAll(productId, 0));
            // A production row read alone also carries its header's fields: tempwhenstops must
            // equal e[5], the value the header edit wrote there.
            Assert.Equal(O(itemId, doc + "pe", "1", "2", "3", id, doc + "Design", e[5]), O(p1.DrawingNo, p1.Qty, p1.mcweight, p1.glweight, p1.coatingthickness, p1.GalvanizId, p1.DesignName, p1.tempwhenstops));

            Assert.Equal(1, service.Galvanizbreckdown_AddNew(id, doc + "ba", "", "", "", ref errorDesc));
            Assert.Equal(1, service.Galvanizbreckdown_AddNew(id, doc + "bb", "", "", "", ref errorDesc));
            Assert.Equal(1, service.Galvanizbreckdown_AddNew(other, doc + "bc", "", "", "", ref errorDesc));
            // Breakdown rows are keyed by Starttime, and the stock rows further on by Itemname;
            // both kinds link to the header through GalvanizId.
            var breakId = Rows(service.breckdown_GetAll, b => b.GalvanizbreakkId, b => b.Starttime, id, other, doc + "ba", doc + "bb", doc + "bc");
            Assert.Equal(1, service.Galvanizbreckdown_Edit(breakId, doc + "be", "1", "2", "3", ref errorDesc));
            var b1 = Assert.Single(service.breckdown_GetAll(breakId, 0));
            Assert.Equal(O(doc + "be", "1", "2", "3", id), O(b1.Starttime, b1.StopTime, b1.Reason, b1.partchange, b1.GalvanizId));

            Assert.Equal(1, service.materialstock_AddNew(id, doc + "sa", "", "", ref errorDesc));
            Assert.Equal(1, service.materialstock_AddNew(id, doc + "sb", "", "", ref errorDesc));
            Assert.Equal(1, service.materialstock_AddNew(other, doc + "sc", "", "", ref errorDesc));
            var stockId = Rows(service.materiyalstock_GetAll, s => s.GalvanizMaterialId, s => s.Itemname, id, other, doc + "sa", doc + "sb", doc + "sc");
            Assert.Equal(1, service.materialstock_Edit(stockId, doc + "se", "1", "2", ref errorDesc));
            var s1 = Assert.Single(service.materiyalstock_GetAll(stockId, 0));
            Assert.Equal(O(doc + "se", "1", "2", id), O(s1.Itemname, s1.received, s1.issue, s1.GalvanizId));
        }

        [Fact]
        public void ShortMachineProductionReturnsItsHeaderIdAndReadsItsRowsUnderItWithUnitVendorAndDesignNames()
        {
            var po = Unique.Name("Short");
            int unitId = Unit(po + "Unit"), vendorId = Vendor(po + "Vendor"), itemId = Item(po + "Design");
            int id = 0, other = 0;
            // Short machine headers are added with unit "0", so only the ref ids tell the two
            // apart; the edit then sets the unit id as text.
            Assert.Equal(1, service.ShortMachineProduction_AddNew(date, "0", ref id, ref errorDesc));
            Assert.Equal(1, service.ShortMachineProduction_AddNew(date, "0", ref other, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.ShortMachineProduction_Edit(id, edited, unitId.ToString(), ref errorDesc));
            var h = Assert.Single(service.ShortMachineProduction_GetAll(id));
            // UnitId reads back as the text it was given, and UnitName comes from the production
            // unit master.
            Assert.Equal(O(edited, unitId.ToString(), po + "Unit"), O(h.Date, h.UnitId, h.UnitName));

            // Rows start with vendor and item "0", machine M1, and quantity and both weights 1,
            // and are keyed by PoNumber.
            Assert.Equal(1, service.ShortMachineProductionone_AddNew(id, "0", "M1", "0", 1, 1, 1, po + "a", ref errorDesc));
            Assert.Equal(1, service.ShortMachineProductionone_AddNew(id, "0", "M1", "0", 1, 1, 1, po + "b", ref errorDesc));
            Assert.Equal(1, service.ShortMachineProductionone_AddNew(other, "0", "M1", "0", 1, 1, 1, po + "c", ref errorDesc));
            var rowId = Rows(service.ShortMachineProductionOne_GetAll, r => r.Id, r => r.PoNumber, id, other, po + "a", po + "b", po + "c");
            Assert.Equal(1, service.ShortMachineProductionone_Edit(rowId, vendorId.ToString(), "M2", itemId.ToString(), 12, 10.25m, 10.125m, po + "e", ref errorDesc));
            var r = Assert.Single(service.ShortMachineProductionOne_GetAll(rowId, 0));
            // The weights 10.25 and 10.125 must come back unrounded, and the vendor and design
            // names come from their masters.
            Assert.Equal(O(id, vendorId.ToString(), "M2", itemId.ToString(), 12, 10.25m, 10.125m, po + "e", po + "Vendor", po + "Design"),
                O(r.ShortMachineProductionId, r.VendorId, r.MachineNo, r.itemId, r.Quantity, r.ActualWeight, r.StdWeight, r.PoNumber, r.NameOfVendor, r.DesignName));
        }

        [Fact]
        public void FettlingProductionReturnsItsHeaderIdAndReadsItsRowsUnderItWithUnitVendorAndDesignNames()
        {
            var po = Unique.Name("Fettling");
            int unitId = Unit(po + "Unit"), vendorId = Vendor(po + "Vendor"), itemId = Item(po + "Design");
            int id = 0, other = 0;
            Assert.Equal(1, service.FettlingProduction_AddNew(date, "0", ref id, ref errorDesc));
            Assert.Equal(1, service.FettlingProduction_AddNew(date, "0", ref other, ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            Assert.Equal(1, service.FettlingProduction_Edit(id, edited, unitId.ToString(), ref errorDesc));
            var h = Assert.Single(service.FettlingProduction_GetAll(id));
            // UnitId reads back here as an int, though the edit passed it as text, unlike the
            // short machine header.
            Assert.Equal(O(edited, unitId, po + "Unit"), O(h.Date, h.UnitId, h.UnitName));

            // Fettling rows take the same values as short machine rows, without a machine number.
            Assert.Equal(1, service.FettlingProductionone_AddNew(id, "0", "0", 1, 1, 1, po + "a", ref errorDesc));
            Assert.Equal(1, service.FettlingProductionone_AddNew(id, "0", "0", 1, 1, 1, po + "b", ref errorDesc));
            Assert.Equal(1, service.FettlingProductionone_AddNew(other, "0", "0", 1, 1, 1, po + "c", ref errorDesc));
            var rowId = Rows(service.FettlingProductionOne_GetAll, r => r.Id, r => r.PoNumber, id, other, po + "a", po + "b", po + "c");
            Assert.Equal(1, service.FettlingProductionone_Edit(rowId, vendorId.ToString(), itemId.ToString(), 12, 10.25m, 10.125m, po + "e", ref errorDesc));
            var r = Assert.Single(service.FettlingProductionOne_GetAll(rowId, 0));
            // FettlingProductionId must be the header id the row was added under.
            Assert.Equal(O(id, vendorId.ToString(), itemId.ToString(), 12, 10.25m, 10.125m, po + "e", po + "Vendor", po + "Design"),
                O(r.FettlingProductionId, r.VendorId, r.itemId, r.Quantity, r.ActualWeight, r.StdWeight, r.PoNumber, r.NameOfVendor, r.DesignName));
        }
    }
}
