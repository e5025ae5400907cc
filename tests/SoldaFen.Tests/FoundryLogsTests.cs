/*
 * Writes furnace log sheets, casting hardness checks, melting plans and daily foundry production
 * through Service1, then reads each header and its rows back and compares them property by
 * property. Rows come from Filled, which gives every text, decimal and int property its own value,
 * so a value stored in the wrong column makes the comparison fail. Lookup masters such as units,
 * metals, items, grades and operators are created first by Master and found again by their unique
 * names. Row operations that take one argument per column are called by reflection through Write.
 * Every ref error argument, including those set inside Write, goes through the shared errorDesc
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CaltaDex;
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Furnace log sheet, casting hardness, daily melting planning and daily foundry production: headers written with
    /// their rows and read back under their header.
    /// </summary>
    public class FoundryLogsTests
    {
        readonly Service1 service = new Service1();
        readonly DateTime date = new DateTime(2026, 3, 1, 8, 30, 0);
        string errorDesc = "";

        [Fact]
        public void FurnaceLogSheetsAreWrittenWithTheirListsEditedRowByRowAndReadBack()
        {
            // Every text field of this test's rows starts with this tag, so the rollback test can
            // search all rows for it with StartsWith.
            var tag = Unique.Name("Furnace");
            var unit = Unit();
            var item = Item();
            // Four heats, each pointing its DrgNo and DesignName at one real item: heats[0] goes
            // in with the header, heats[1] with the edit, heats[2] through the add-new call, and
            // heats[3] is used for the row edit.
            var heats = new[] { "a", "b", "c", "d" }.Select(s => Heat(tag + s, item)).ToArray();
            // items[1] is sent with a null DesignName, and items[2] points at the real item
            // because it becomes the edited row.
            var items = new[] { "i", "j", "k" }.Select(s => Filled<IRN2>(tag + s)).ToArray();
            items[1].DesignName = null;
            (items[2].ItemId, items[2].DesignName) = (item.Id.ToString(), item.Name);
            var sales = Filled<FuranceLogSheetIRN2>(tag + "s");
            int id = 0, other = 0;
            // The expected counts are one for the header plus one per row: one heat, one sales row
            // and one item give 4, and the sales row alone gives 2.
            Assert.Equal(4, Sheet(tag, ref id, new[] { heats[0] }, new[] { sales }, new[] { items[0] }));
            Assert.Equal(2, Sheet(tag, ref other, new FuranceLogSheetIRN1[0], new[] { sales }, new IRN2[0]));
            // The second sheet must get a larger id than the first. Its sales row is written under
            // a different header, so reads by id must leave it out.
            Assert.True(id > 0 && other > id, errorDesc);

            // The edit sends one heat and empty sales and item lists and expects 2, the header
            // plus that heat. The later reads show that rows already under the sheet are kept.
            Assert.Equal(2, service.EditFuranceLogSheet(id, unit.Id.ToString(), date.AddDays(1), tag, "Night", "1", "2", "3", "4", "5", "0", "clerk",
                "2027", "B", "6", "7", "8", "9", "10", heats.Skip(1).Take(1).ToList(), new List<FuranceLogSheetIRN2>(), new List<IRN2>(), 3, 7.25m,
                ref errorDesc));
            Assert.Equal(1, service.furchaselogsheeteditListIRN1_AddNew(id, heats.Skip(2).Take(1).ToList(), ref errorDesc));
            Assert.Equal(1, service.furchaselogsheeteditListIRN2_AddNew(id, items.Skip(1).Take(1).ToList(), ref errorDesc));
            // Takes the key of the first heat read under the sheet, the one written with the
            // header, so that Irnone_Edit overwrites that row.
            heats[3].IRN1ID = service.GetAllFuranceLogSheetIRN1(0, id)[0].IRN1ID;
            // Same for items: the key of the item written with the header goes into items[2], so
            // the edit replaces it.
            items[2].ItemIRN2_ID = service.GetAllItemIRN2(0, id)[0].ItemIRN2_ID;
            // The assignments inside the array make the edited rows stand at position 0 of the
            // expected lists, where the replaced rows are read back.
            Assert.Equal(new[] { 1, 1 }, new[] { Write("Irnone_Edit", heats[0] = heats[3]), Write("Irntwo_Edit", items[0] = items[2]) });

            // Expects the edit's values, and unit.Name is expected back in UN.
            var sheet = Assert.Single(service.GetAllFuranceLogSheet(id));
            Assert.Equal(new object[] { unit.Id.ToString(), date.AddDays(1), tag, "Night", "1", "2", "3", "4", "5", "0", "clerk", "2027", "B", "6", "7", "8",
                "9", "10", 3, 7.25m, unit.Name },
                new object[] { sheet.UnitName, sheet.Date, sheet.DayShiftOperator, sheet.Shift, sheet.StartMeterReading, sheet.StopMeterReading,
                    sheet.TotalUnits, sheet.TotalMelting, sheet.UnitPerKg, sheet.IsActive, sheet.UserID, sheet.FinalYear, sheet.Status, sheet.NetProduction,
                    sheet.FloorMetal, sheet.Rejection, sheet.Riserweight, sheet.SlagWeight, sheet.ShiftMasterId, sheet.BunchWeight, sheet.UN });
            // Keys and FuranceId are set by the service, so only the other properties are
            // compared. The expected order is the edited row, then heats[1] from the edit, then
            // heats[2] from the add-new call.
            Same(heats.Take(3), service.GetAllFuranceLogSheetIRN1(0, id), Names<FuranceLogSheetIRN1>("IRN1ID", "FuranceId"));
            Same(items.Take(2), service.GetAllItemIRN2(0, id), Names<IRN2>("ItemIRN2_ID", "FuranceId"));
            // GetAllItemIRN2S reads the sales rows, not the items.
            var read = Assert.Single(service.GetAllItemIRN2S(0, id));
            Same(new[] { sales }, new[] { read }, Names<FuranceLogSheetIRN2>("IRN2ID", "FuranceId", "Fesilicon"));
            // The Fesilicon value that was sent reads back in FERROSILICON, and the item-only
            // columns are null on a sales row.
            Assert.Equal(new[] { sales.Fesilicon, null, null, null, null },
                new[] { read.FERROSILICON, read.ItemId, read.ItemValue, read.DesignName, read.Remarks });
        }

        [Fact]
        public void AFurnaceLogSheetWithARowThatFailsIsRolledBackWhole()
        {
            var tag = Unique.Name("Furnace");
            var heats = new[] { Filled<FuranceLogSheetIRN1>(tag), Filled<FuranceLogSheetIRN1>(tag) };
            // 1e20 overflows the column, so writing this second heat fails after the header and
            // the first heat were sent.
            heats[1].AddedCarbon = 1e20m;
            var id = 0;
            // -1 reports the failure, and the database text is in errorDesc.
            Assert.Equal(-1, Sheet(tag, ref id, heats, new[] { Filled<FuranceLogSheetIRN2>(tag) }, new[] { Filled<IRN2>(tag) }));
            Assert.Contains("numeric field overflow", errorDesc);

            // Id 0 reads across all sheets. No header, heat, item or sales row carrying the tag
            // may remain, so the header and its first heat must be undone as well.
            Assert.DoesNotContain(service.GetAllFuranceLogSheet(0), s => s.DayShiftOperator == tag);
            Assert.DoesNotContain(service.GetAllFuranceLogSheetIRN1(0, 0), h => h.HeatNo.StartsWith(tag));
            Assert.DoesNotContain(service.GetAllItemIRN2(0, 0).Concat(service.GetAllItemIRN2S(0, 0)), i => i.HeatNo.StartsWith(tag));
        }

        [Fact]
        public void CastingHardnessChecksAreWrittenWithTheirItemsEditedAndReadBack()
        {
            var tag = Unique.Name("Hardness");
            var unit = Unit();
            // A stage-of-process master whose id and name are expected back in ProcessName and
            // NameOfProcess.
            var process = Master(Unique.Name("Process"), n => service.CreateNewStageOfProcessMaster(n, "1", "admin", "2026", "A", ref errorDesc),
                () => service.GetAllStageProcessMaster(0), p => p.NameOfProcess, p => p.StageProcess_ID);
            var item = Item();
            var items = new[] { "a", "b", "c", "d", "e" }.Select(s => Filled<CASTINGHARDNESItems>(tag + s)).ToArray();
            // Every item points at the same real item with the same RH value.
            foreach (var i in items) (i.Item, i.DesignName, i.RH) = (item.Id.ToString(), item.Name, "HRC 40");
            int id = 0, other = 0;
            // Header plus two items gives 3. The second check, with one item, gives 2.
            Assert.Equal(3, service.CreateNewCASTINGHARDNES("2026-03-01", "1", "1", "1", "admin", "2026", tag, ref id, items.Take(2).ToList(), ref errorDesc));
            Assert.Equal(2, service.CreateNewCASTINGHARDNES("2026-03-02", "1", "1", "1", "admin", "2026", tag, ref other, items.Take(1).ToList(), ref errorDesc));
            Assert.True(id > 0 && other > id, errorDesc);

            // Edits the header to a new date, unit and process and appends items[2], giving 2.
            Assert.Equal(2, service.EditNewCASTINGHARDNES(id, "2026-03-03", unit.Id.ToString(), process.Id.ToString(), "0", "clerk", "2027", tag,
                items.Skip(2).Take(1).ToList(), ref errorDesc));
            // CreateNewCASTINGHARDNESItem takes the header as Casting_Id, which Write reads from
            // the row.
            items[3].Casting_Id = id;
            Assert.Equal(1, Write("CreateNewCASTINGHARDNESItem", items[3]));
            // The first item read under the check, the one written with the header, takes
            // items[4]'s values.
            items[4].CastingHardnessItem_ID = service.GetAllCASTINGHARDNESItems(0, id)[0].CastingHardnessItem_ID;
            Assert.Equal(1, Write("CASTINGHARDNESItem_edit", items[0] = items[4]));

            var check = Assert.Single(service.GetAllCASTINGHARDNES(id));
            // Unit and ProcessName hold the ids that were sent. UnitName and NameOfProcess hold
            // the joined names.
            Assert.Equal(new[] { "2026-03-03", unit.Id.ToString(), process.Id.ToString(), "0", "clerk", "2027", tag, unit.Name, process.Name },
                new[] { check.Date, check.Unit, check.ProcessName, check.IsActive, check.UserID, check.FinalYear, check.Status, check.UnitName,
                    check.NameOfProcess });
            var read = service.GetAllCASTINGHARDNESItems(0, id);
            // The expected rows are items[4], which replaced items[0], then items[1], items[2] and
            // items[3]. Date, TotalUnits, Remarks and the Other columns are left out of this
            // comparison.
            Same(items.Take(4), read, Names<CASTINGHARDNESItems>("CastingHardnessItem_ID", "Casting_Id", "Date", "TotalUnits", "Remarks", "Other1", "Other2",
                "Other3", "Other4"));
            // Only the row written by the item edit keeps its Remarks. Rows written with the
            // header, by the header edit or by CreateNewCASTINGHARDNESItem read null.
            Assert.Equal(new[] { items[4].Remarks, null, null, null }, read.Select(i => i.Remarks));
        }

        [Fact]
        public void MeltingPlansAreWrittenEditedAndReadBackWithTheirRowsUnderTheirHeaderOnly()
        {
            var doc = Unique.Name("Plan");
            var (unit, metal, ops) = (Unit(), Metal(), Employees(3));
            // The expected header after the edit. Its ids and joined names come from real masters.
            var p = Filled<Meltingplanng>(doc);
            (p.Date, p.Planningdate, p.Unitid, p.Metaltypeid, p.Meltingopid, p.Grindingopid, p.Punchingopid) =
                (date, date.AddDays(1), unit.Id, metal.Id, ops[0].Id, ops[1].Id, ops[2].Id);
            (p.UnitName, p.Metal_Name, p.Meltingname, p.Grindingname, p.Punchingname) = (unit.Name, metal.Name, ops[0].Name, ops[1].Name, ops[2].Name);
            int Add(ref int fid) => service.DailyMaltingMaster_AddNew(doc, date, 1, 1, date, 1, 1, 1, "r", "f", "a", "b", "c", "d", "e", "g", "h", "i", "j",
                "k", ref fid, ref errorDesc);
            int id = 0, other = 0;
            Assert.Equal(new[] { 1, 1 }, new[] { Add(ref id), Add(ref other) });
            // Write sends p.id as the edit's id parameter, so the first header is the one changed.
            p.id = id;
            Assert.Equal(1, Write("DailyMaltingMaster_Edit", p));
            // Every property except the key must read back as sent, including the joined unit,
            // metal and operator names.
            Same(new[] { p }, service.DailyMaltingMaster_GetAll(id), Names<Meltingplanng>("id"));

            // Rows point at ops[1]: its id goes in DieoperatorName and its name in Name. They sit
            // under MaltingplanId and are keyed by Maltingplanning1.
            RowsUnderTheirHeader<MeltingPlanningone>(doc, id, other, r => (r.DieoperatorName, r.Name) = ops[1], "DailyMaltingoneMaster_AddNew",
                "DailyMaltingoneMaster_Edit", h => service.DailyMaltingoneMaster_GetAll(h, 0), "MaltingplanId", "Maltingplanning1");
        }

        [Fact]
        public void DailyFoundryProductionIsWrittenEditedAndReadBackWithItsThreeRowKindsUnderTheirHeaderOnly()
        {
            var doc = Unique.Name("Foundry");
            var (unit, metal, ops) = (Unit(), Metal(), Employees(5));
            var p = Filled<DailyFoundryproduction>(doc);
            (p.Date, p.Unitid, p.MetalId, p.Meltingoperatorone, p.Meltingoperatortwo, p.Dieoperatorone, p.Dieoperatortwo, p.Dieoperatorthree) =
                (date, unit.Id, metal.Id, ops[0].Id, ops[1].Id, ops[2].Id, ops[3].Id, ops[4].Id);
            (p.UnitName, p.Metal_Name, p.Meltionone, p.MeltionTwo, p.Dieopeone, p.Dieopetwo, p.Dieopethree) =
                (unit.Name, metal.Name, ops[0].Name, ops[1].Name, ops[2].Name, ops[3].Name, ops[4].Name);
            int Add(ref int fid) => service.DailyFoundlyProduction_AddNew(date, doc, 1, 1, 1, 1, 1, 1, 1, "a", "b", "c", "d", "e", "f", "g", "h", "i", ref fid,
                "4", "", null, ref errorDesc);
            int id = 0, other = 0;
            // Two headers, so each row kind can be placed under one and checked to be absent from
            // the other.
            Assert.Equal(new[] { 1, 1 }, new[] { Add(ref id), Add(ref other) });
            p.FpId = id;
            Assert.Equal(1, Write("DailyFoundlyProduction_Edit", p));
            Same(new[] { p }, service.DailyFoundryproduction_GetAll(id), Names<DailyFoundryproduction>("FpId"));

            var grade = Master(Unique.Name("Grade"), n => service.CreateNewGradeMaster(n, "1", "admin", "2026", "A", ref errorDesc),
                () => service.GetAllGradeMaster(0), g => g.Grade_Name, g => g.Grade_ID);
            // Each of the three row kinds is checked under the same two headers. The first kind
            // points at a grade master.
            RowsUnderTheirHeader<DailyFoundryproductionone>(doc, id, other, r => (r.MetalgradId, r.Grade_Name) = grade,
                "DailyFoundlyProductionone_AddNew", "DailyFoundlyProductionone_Edit", h => service.DailyFoundryproductionone_GetAll(0, h), "FpId", "FqId1");
            var item = Item();
            // The second kind points at an item through ItemNo and DesignName.
            RowsUnderTheirHeader<DailyFoundryproductiontwo>(doc, id, other, r => (r.ItemNo, r.DesignName) = item,
                "DailyFoundlyProductiontwo_AddNew", "DailyFoundlyProductiontwo_Edit", h => service.DailyFoundryproductiontwo_GetAll(0, h), "FpId", "FqId2");
            // The third kind needs no master, so its fill does nothing.
            RowsUnderTheirHeader<DailyFoundryproductionthree>(doc, id, other, r => { },
                "DailyFoundlyProductionthree_AddNew", "DailyFoundlyProductionthree_Edit", h => service.DailyFoundryproductionthree_GetAll(0, h), "FpId", "Id");
        }

        // Three rows of one kind, two under the header and one under the other, then the header's first edited: each header
        // reads back its own rows only, as last sent.
        void RowsUnderTheirHeader<T>(string tag, int id, int other, Action<T> fill, string add, string edit, Func<int, List<T>> read,
            string header, string key) where T : new()
        {
            // rows[0] to rows[2] are added and rows[3] carries the edit.
            var rows = new[] { "a", "b", "c", "d" }.Select(s => Filled<T>(tag + s)).ToArray();
            foreach (var r in rows) fill(r);
            // rows[0] and rows[1] go under id and rows[2] under other. Set returns the row, so
            // each can be passed straight to Write.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { id, id, other }.Select((h, i) => Write(add, Set(rows[i], header, h))).ToArray());
            // rows[3] takes the key of the first row read under id, which is rows[0], so the edit
            // overwrites that row.
            Assert.Equal(1, Write(edit, Set(rows[3], key, Property(read(id)[0], key).GetValue(read(id)[0]))));
            // rows[3] still holds the header value Filled gave it. Setting it to id lets it match
            // the row it replaced, since the header column is compared.
            Set(rows[3], header, id);
            // Only the key is left out. Under id, the edited row reads first, then rows[1].
            Same(new[] { rows[3], rows[1] }, read(id), Names<T>(key));
            Same(new[] { rows[2] }, read(other), Names<T>(key));
        }

        // Calls the Service1 operation with each argument taken from the row's property of the same name.
        int Write(string operation, object row)
        {
            // Looks the operation up by name only, so it must name one public method of Service1.
            var method = typeof(Service1).GetMethod(operation);
            // Each by-ref parameter, which these operations use for the error text, starts as
            // errorDesc. Every other parameter takes the row's property of the same name,
            // converted to the parameter's type; for example, an int 3 sent to a string parameter
            // goes as "3".
            var args = method.GetParameters().Select(p => p.ParameterType.IsByRef ? errorDesc
                : Convert.ChangeType(Property(row, p.Name).GetValue(row), p.ParameterType)).ToArray();
            // Invoke writes the by-ref results back into args.
            var result = (int)method.Invoke(service, args);
            // The error text is the last parameter of these operations.
            errorDesc = (string)args.Last();
            return result;
        }

        // A furnace log sheet with fixed header values; DayShiftOperator carries the test's tag.
        int Sheet(string tag, ref int id, FuranceLogSheetIRN1[] heats, FuranceLogSheetIRN2[] sales, IRN2[] items) =>
            service.CreateNewFuranceLogSheet("1", date, tag, "Day", "100", "250", "150", "600", "0.25", "1", "admin", "2026", "A", ref id,
                "590", "5", "3", "2", "1", heats.ToList(), sales.ToList(), items.ToList(), 2, 12.5m, ref errorDesc);

        /// <summary>
        /// A heat whose DrgNo and DesignName point at the given item master.
        /// </summary>
        FuranceLogSheetIRN1 Heat(string tag, (int Id, string Name) item)
        {
            var heat = Filled<FuranceLogSheetIRN1>(tag);
            (heat.DrgNo, heat.DesignName) = (item.Id.ToString(), item.Name);
            return heat;
        }

        (int Id, string Name) Unit() => Master(Unique.Name("Unit"), n => service.CreateNewProductionUnitMaster(n, "1", "admin", "2026", "A", ref errorDesc),
            () => service.GetAllProductionUnitMaster(0), u => u.UnitName, u => u.ProductionId);

        (int Id, string Name) Metal() => Master(Unique.Name("Metal"), n => service.CreateNewMetalMaster(n, "1", "admin", "2026", "A", ref errorDesc),
            () => service.GetAllMetalMaster(0), m => m.Metal_Name, m => m.Metal_ID);

        (int Id, string Name) Item() => Master(Unique.Name("Item"), n => service.CreateNewItem(n, "1", "1", "0", "1", "9", "kg", "1", "1", "1", "1", "admin",
            "2026", "A", date, "p", "1", "1", "HRC 40", "1", "m", "1", ref errorDesc), () => service.GetAllItemMaster(0, "1"), i => i.DesignName, i => i.Item_Id);

        (int Id, string Name)[] Employees(int count) => Enumerable.Range(0, count).Select(_ => Master(Unique.Name("Operator"),
            n => service.CreateNewEmployeeMaster(n, "a", "d", "m", "e", "pw", "1", "admin", "2026", "A", n, ref errorDesc),
            () => service.GetAllEmployeeMaster(0), e => e.Name, e => e.EmployeeId)).ToArray();

        // A master row made through Service1 and found again by its unique name.
        static (int Id, string Name) Master<T>(string name, Func<string, int> create, Func<List<T>> all, Func<T, string> nameOf, Func<T, int> idOf)
        {
            create(name);
            // Single fails unless exactly one row has the name, so the name must be new to the
            // table.
            return (idOf(all().Single(m => nameOf(m) == name)), name);
        }

        // A row whose every text, decimal and int property holds a value of its own, so a field written to another column shows.
        static T Filled<T>(string tag) where T : new()
        {
            var row = new T();
            var n = 0;
            // Property types other than string, decimal and int, such as dates, keep their
            // defaults.
            foreach (var p in typeof(T).GetProperties())
            {
                // n counts every property, set or not, so values follow declaration order. For
                // example, a decimal in the third place gets 3.125 and an int in the fourth place
                // gets 4.
                n++;
                if (p.PropertyType == typeof(string)) p.SetValue(row, tag + p.Name);
                else if (p.PropertyType == typeof(decimal)) p.SetValue(row, n + 0.125m);
                else if (p.PropertyType == typeof(int)) p.SetValue(row, n);
            }
            return row;
        }

        /// <summary>
        /// Except compares names by exact case, so exclusions must be spelled as T declares them.
        /// </summary>
        static string[] Names<T>(params string[] except) => typeof(T).GetProperties().Select(p => p.Name).Except(except).ToArray();

        // The rows compared by the named properties, matched regardless of case.
        static void Same<T, U>(IEnumerable<T> sent, IEnumerable<U> read, string[] names) =>
            Assert.Equal(sent.Select(r => Values(r, names)).ToList(), read.Select(r => Values(r, names)).ToList());

        /// <summary>
        /// The names are taken from the sent type. The read type only needs properties of the same
        /// names in any case, as Property looks them up case-insensitively.
        /// </summary>
        static object[] Values(object row, string[] names) => names.Select(n => Property(row, n).GetValue(row)).ToArray();

        static PropertyInfo Property(object row, string name) =>
            row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

        static T Set<T>(T row, string name, object value)
        {
            Property(row, name).SetValue(row, value);
            return row;
        }
    }
}
