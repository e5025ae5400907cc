-- Issue 7. Each table keeps its columns in the order its AddNew takes them: writes give VALUES so, reads select t.* first.

-- Furnace log sheet: header, heat rows (IRN1), charge rows (FuranceLogSheetIRN2, read as IRN2 by GetAllS), item rows (ItemIRN2)
CREATE TABLE IF NOT EXISTS FuranceLogSheet (FuranceId serial PRIMARY KEY, UnitName text, Date timestamp, DayShiftOperator text,
    Shift text, StartMeterReading text, StopMeterReading text, TotalUnits text, TotalMelting text, UnitPerKg text, IsActive text,
    UserID text, FinalYear text, Status text, NetProduction text, FloorMetal text, Rejection text, Riserweight text,
    SlagWeight text, ShiftMasterId int, BunchWeight numeric(18,3));
CREATE TABLE IF NOT EXISTS FuranceLogSheetIRN1 (IRN1ID serial PRIMARY KEY, FuranceId int, HeatNo text, CuNo text, MetalGrade text,
    LiningHtNo text, StartNo text, StopTime text, VoltageInPanel text, KWInPanel text, CE text, Carbon text, Silicon text,
    AddedSilicon text, PouredBoxNo text, DrgNo text, TappingTemp text, Other1 text, Other2 text, Other3 text, Other4 text,
    startdate text, enddate text, totaltime text, totalminit text, AddedCarbon numeric(18,3), AddedFerroSilicon numeric(18,3),
    BunchWeight numeric(18,3), AddedCrcScrap numeric(18,3));
CREATE TABLE IF NOT EXISTS FuranceLogSheetIRN2 (IRN2ID serial PRIMARY KEY, FuranceId int, HeatNo text, CuNo text, CRCScarp text,
    Riser text, FloorMetal text, Turning text, RejectionScarp text, Carburiser text, Fesilicon text, FeSiMagnesium text,
    Innoculant text, MsScrap text, Cooper text, FeManganase text, OtherMetal text, ChargeInKG text, Nikal text, Boron text,
    BismuthMetal text, SorelMetal text, Other1 text, Other2 text, Other3 text, Other4 text, Bunchweight int, Carbon text);
CREATE TABLE IF NOT EXISTS ItemIRN2 (ItemIRN2_ID serial PRIMARY KEY, FuranceId int, ItemId text, ItemValue text, HeatNo text,
    CUNo text, Remarks text, CRCScarp text, Riser text, FloorMetal text, Turning text, RejectionScarp text, Carburiser text,
    FERROSILICON text, FeSiMagnesium text, Innoculant text, MsScrap text, Cooper text, FeManganase text, OtherMetal text,
    ChargeInKG text, Other1 text, Other2 text, Other3 text, Other4 text, Bunchweight int, Carbon text, Nikal text, Boron text,
    BismuthMetal text, SorelMetal text);

CREATE FUNCTION Sp_FuranceLogSheet_AddNew(text, timestamp, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, int, numeric, OUT ReturnValue int, OUT FuranceId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO FuranceLogSheet VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15,
        $16, $17, $18, $19, $20) RETURNING FuranceId)
    SELECT 1, w.FuranceId FROM w $$;

CREATE FUNCTION Sp_FuranceLogSheet_Edit(int, text, timestamp, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, int, numeric) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE FuranceLogSheet SET UnitName = $2, Date = $3, DayShiftOperator = $4, Shift = $5, StartMeterReading = $6,
        StopMeterReading = $7, TotalUnits = $8, TotalMelting = $9, UnitPerKg = $10, IsActive = $11, UserID = $12,
        FinalYear = $13, Status = $14, NetProduction = $15, FloorMetal = $16, Rejection = $17, Riserweight = $18,
        SlagWeight = $19, ShiftMasterId = $20, BunchWeight = $21
        WHERE FuranceId = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_FuranceLogSheet_GetAll(pFuranceId int)
    RETURNS TABLE (FuranceId int, UnitName text, Date timestamp, DayShiftOperator text, Shift text, StartMeterReading text,
        StopMeterReading text, TotalUnits text, TotalMelting text, UnitPerKg text, IsActive text, UserID text, FinalYear text,
        Status text, NetProduction text, FloorMetal text, Rejection text, Riserweight text, SlagWeight text, ShiftMasterId int,
        BunchWeight numeric, UN text) LANGUAGE sql AS $$
    SELECT f.*, u.UnitName FROM FuranceLogSheet f
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = f.UnitName
    WHERE pFuranceId IN (0, f.FuranceId) ORDER BY f.FuranceId $$;

CREATE FUNCTION Sp_furchaselogsheeteditListIRN1_AddNew(int, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, text, text, text, text, text, text, text, numeric, numeric, numeric,
    numeric) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO FuranceLogSheetIRN1 VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14,
        $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Irnone_Edit(int, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, text, text, text, numeric, numeric, numeric, numeric) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE FuranceLogSheetIRN1 SET HeatNo = $2, CuNo = $3, MetalGrade = $4, LiningHtNo = $5, StartNo = $6,
        StopTime = $7, VoltageInPanel = $8, KWInPanel = $9, CE = $10, Carbon = $11, Silicon = $12, AddedSilicon = $13,
        PouredBoxNo = $14, DrgNo = $15, TappingTemp = $16, Other1 = $17, Other2 = $18, Other3 = $19, Other4 = $20,
        startdate = $21, enddate = $22, totaltime = $23, totalminit = $24, AddedCarbon = $25, AddedFerroSilicon = $26,
        BunchWeight = $27, AddedCrcScrap = $28
        WHERE IRN1ID = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_FuranceLogSheetIRN1_GetAll(pIRN1ID int, pFuranceId int)
    RETURNS TABLE (IRN1ID int, FuranceId int, HeatNo text, CuNo text, MetalGrade text, LiningHtNo text, StartNo text,
        StopTime text, VoltageInPanel text, KWInPanel text, CE text, Carbon text, Silicon text, AddedSilicon text,
        PouredBoxNo text, DrgNo text, TappingTemp text, Other1 text, Other2 text, Other3 text, Other4 text, startdate text,
        enddate text, totaltime text, totalminit text, AddedCarbon numeric, AddedFerroSilicon numeric, BunchWeight numeric,
        AddedCrcScrap numeric, DesignName text) LANGUAGE sql AS $$
    SELECT r.*, i.DesignName FROM FuranceLogSheetIRN1 r
    LEFT JOIN ItemMaster i ON i.Item_Id::text = r.DrgNo
    WHERE pIRN1ID IN (0, r.IRN1ID) AND pFuranceId IN (0, r.FuranceId) ORDER BY r.IRN1ID $$;

CREATE FUNCTION Sp_FuranceLogSheetIRN2_AddNew(int, text, text, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, text, text, text, text, text, text, int, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO FuranceLogSheetIRN2 VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14,
        $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_furchaselogsheeteditListIRN2_AddNew(int, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, text, text, text, text, text, text, text, int, text, text, text, text,
    text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ItemIRN2 VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17,
        $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Irntwo_Edit(int, int, text, text, text, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, text, text, text, text, int, text, text, text, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ItemIRN2 SET ItemId = $2::text, ItemValue = $3, HeatNo = $4, CUNo = $5, Remarks = $6, CRCScarp = $7,
        Riser = $8, FloorMetal = $9, Turning = $10, RejectionScarp = $11, Carburiser = $12, FERROSILICON = $13,
        FeSiMagnesium = $14, Innoculant = $15, MsScrap = $16, Cooper = $17, FeManganase = $18, OtherMetal = $19,
        ChargeInKG = $20, Other1 = $21, Other2 = $22, Other3 = $23, Other4 = $24, Bunchweight = $25, Carbon = $26, Nikal = $27,
        Boron = $28, BismuthMetal = $29, SorelMetal = $30 WHERE ItemIRN2_ID = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ItemIRN2_GetAll(pItemIRN2_ID int, pFuranceId int)
    RETURNS TABLE (ItemIRN2_ID int, FuranceId int, ItemId text, ItemValue text, HeatNo text, CUNo text, Remarks text,
        CRCScarp text, Riser text, FloorMetal text, Turning text, RejectionScarp text, Carburiser text, FERROSILICON text,
        FeSiMagnesium text, Innoculant text, MsScrap text, Cooper text, FeManganase text, OtherMetal text, ChargeInKG text,
        Other1 text, Other2 text, Other3 text, Other4 text, Bunchweight int, Carbon text, Nikal text, Boron text,
        BismuthMetal text, SorelMetal text, DesignName text) LANGUAGE sql AS $$
    SELECT r.*, i.DesignName FROM ItemIRN2 r
    LEFT JOIN ItemMaster i ON i.Item_Id::text = r.ItemId
    WHERE pItemIRN2_ID IN (0, r.ItemIRN2_ID) AND pFuranceId IN (0, r.FuranceId) ORDER BY r.ItemIRN2_ID $$;

CREATE FUNCTION Sp_ItemIRN2_GetAllS(pItemIRN2_ID int, pFuranceId int)
    RETURNS TABLE (ItemIRN2_ID int, FuranceId int, ItemId text, ItemValue text, HeatNo text, CUNo text, Remarks text,
        CRCScarp text, Riser text, FloorMetal text, Turning text, RejectionScarp text, Carburiser text, FERROSILICON text,
        FeSiMagnesium text, Innoculant text, MsScrap text, Cooper text, FeManganase text, OtherMetal text, ChargeInKG text,
        Other1 text, Other2 text, Other3 text, Other4 text, Bunchweight int, Carbon text, Nikal text, Boron text,
        BismuthMetal text, SorelMetal text, DesignName text) LANGUAGE sql AS $$
    SELECT r.IRN2ID, r.FuranceId, NULL, NULL, r.HeatNo, r.CuNo, NULL, r.CRCScarp, r.Riser, r.FloorMetal, r.Turning,
        r.RejectionScarp, r.Carburiser, r.Fesilicon, r.FeSiMagnesium, r.Innoculant, r.MsScrap, r.Cooper, r.FeManganase,
        r.OtherMetal, r.ChargeInKG, r.Other1, r.Other2, r.Other3, r.Other4, r.Bunchweight, r.Carbon, r.Nikal, r.Boron,
        r.BismuthMetal, r.SorelMetal, NULL
    FROM FuranceLogSheetIRN2 r
    WHERE pItemIRN2_ID IN (0, r.IRN2ID) AND pFuranceId IN (0, r.FuranceId) ORDER BY r.IRN2ID $$;

-- Casting hardness: header and items (codes as text; an item's Date is when it was written, RH its item's required hardness)
CREATE TABLE IF NOT EXISTS CASTINGHARDNES (Casting_Id serial PRIMARY KEY, Date text, Unit text, ProcessName text, IsActive text,
    UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS CASTINGHARDNESItems (CastingHardnessItem_ID serial PRIMARY KEY, Casting_Id int, Item text,
    ProductionDate text, TotalProductionpcs text, RequiredHardness text, AvgCheckPoint text, HeatNo text, Sample1 text,
    Sample2 text, Sample3 text, Sample4 text, Sample5 text, Sample6 text, Remarks text,
    Date timestamp NOT NULL DEFAULT LOCALTIMESTAMP(0));

CREATE FUNCTION Sp_CASTINGHARDNES_AddNew(text, text, text, text, text, text, text, OUT ReturnValue int,
    OUT Casting_Id int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CASTINGHARDNES VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7)
        RETURNING Casting_Id)
    SELECT 1, w.Casting_Id FROM w $$;

CREATE FUNCTION Sp_CASTINGHARDNES_Edit(int, text, text, text, text, text, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CASTINGHARDNES SET Date = $2, Unit = $3, ProcessName = $4, IsActive = $5, UserID = $6, FinalYear = $7,
        Status = $8 WHERE Casting_Id = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CASTINGHARDNES_GetAll(pCasting_Id int)
    RETURNS TABLE (Casting_Id int, Date text, Unit text, ProcessName text, IsActive text, UserID text, FinalYear text,
        Status text, UnitName text, NameOfProcess text) LANGUAGE sql AS $$
    SELECT c.*, u.UnitName, s.NameOfProcess FROM CASTINGHARDNES c
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = c.Unit
    LEFT JOIN StageProcessMaster s ON s.StageProcess_ID::text = c.ProcessName
    WHERE pCasting_Id IN (0, c.Casting_Id) ORDER BY c.Casting_Id $$;

CREATE FUNCTION Sp_CASTINGHARDNESItem_AddNew(int, text, text, text, text, text, text, text, text, text, text, text,
    text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CASTINGHARDNESItems VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12,
        $13) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CASTINGHARDNESItem_edit(int, text, text, text, text, text, text, text, text, text, text, text, text,
    text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CASTINGHARDNESItems SET Item = $2, ProductionDate = $3, TotalProductionpcs = $4, RequiredHardness = $5,
        AvgCheckPoint = $6, HeatNo = $7, Sample1 = $8, Sample2 = $9, Sample3 = $10, Sample4 = $11, Sample5 = $12, Sample6 = $13,
        Remarks = $14 WHERE CastingHardnessItem_ID = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CASTINGHARDNESItems_GetAll(pCastingHardnessItem_ID int, pCasting_Id int)
    RETURNS TABLE (CastingHardnessItem_ID int, Casting_Id int, Item text, ProductionDate text, TotalProductionpcs text,
        RequiredHardness text, AvgCheckPoint text, HeatNo text, Sample1 text, Sample2 text, Sample3 text, Sample4 text,
        Sample5 text, Sample6 text, Remarks text, Date timestamp, DesignName text, TotalUnits text, RH text, Other1 text,
        Other2 text, Other3 text, Other4 text) LANGUAGE sql AS $$
    SELECT r.*, i.DesignName, NULL, i.RequiredHardness, NULL, NULL, NULL, NULL FROM CASTINGHARDNESItems r
    LEFT JOIN ItemMaster i ON i.Item_Id::text = r.Item
    WHERE pCastingHardnessItem_ID IN (0, r.CastingHardnessItem_ID) AND pCasting_Id IN (0, r.Casting_Id)
    ORDER BY r.CastingHardnessItem_ID $$;

-- Daily melting planning: the plan (unit, metal and operators as ids) and its drawing rows
CREATE TABLE IF NOT EXISTS DailyMaltingMaster (Id serial PRIMARY KEY, DocNo text, Date timestamp, Unitid int, Metaltypeid int,
    Planningdate timestamp, Meltingopid int, Grindingopid int, Punchingopid int, Remarks text, Furnse text,
    Allowmetergrade text, Allowmetergradeqty text, Ingot text, Ingotqty text, Riser text, Riserqty text, Turning text,
    Rejection text, Anyothermetal text, Anyothermetalqty text);
CREATE TABLE IF NOT EXISTS DailyMaltingoneMaster (Maltingplanning1 serial PRIMARY KEY, DrawingNo text, DieoperatorName int,
    Planqty int, Prodqty int, MaltingplanId int);

CREATE FUNCTION Sp_DailyMaltingMaster_AddNew(text, timestamp, int, int, timestamp, int, int, int, text, text, text, text, text,
    text, text, text, text, text, text, text, OUT ReturnValue int, OUT FId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyMaltingMaster VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15,
        $16, $17, $18, $19, $20) RETURNING Id)
    SELECT 1, w.Id FROM w $$;

CREATE FUNCTION Sp_DailyMaltingMaster_Edit(int, text, timestamp, int, int, timestamp, int, int, int, text, text, text, text,
    text, text, text, text, text, text, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyMaltingMaster SET DocNo = $2, Date = $3, Unitid = $4, Metaltypeid = $5, Planningdate = $6,
        Meltingopid = $7, Grindingopid = $8, Punchingopid = $9, Remarks = $10, Furnse = $11, Allowmetergrade = $12,
        Allowmetergradeqty = $13, Ingot = $14, Ingotqty = $15, Riser = $16, Riserqty = $17, Turning = $18, Rejection = $19,
        Anyothermetal = $20, Anyothermetalqty = $21 WHERE Id = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyMaltingMaster_GetAll(pId int)
    RETURNS TABLE (id int, DocNo text, Date timestamp, Unitid int, Metaltypeid int, Planningdate timestamp, Meltingopid int,
        Grindingopid int, Punchingopid int, Remarks text, Furnse text, Allowmetergrade text, Allowmetergradeqty text,
        Ingot text, Ingotqty text, Riser text, Riserqty text, Turning text, Rejection text, Anyothermetal text,
        Anyothermetalqty text, UnitName text, Metal_Name text, Meltingname text, Grindingname text, Punchingname text)
    LANGUAGE sql AS $$
    SELECT m.*, u.UnitName, t.Metal_Name, e1.Name, e2.Name, e3.Name FROM DailyMaltingMaster m
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId = m.Unitid
    LEFT JOIN MetalMaster t ON t.Metal_ID = m.Metaltypeid
    LEFT JOIN EmployeeMaster e1 ON e1.EmployeeId = m.Meltingopid
    LEFT JOIN EmployeeMaster e2 ON e2.EmployeeId = m.Grindingopid
    LEFT JOIN EmployeeMaster e3 ON e3.EmployeeId = m.Punchingopid
    WHERE pId IN (0, m.Id) ORDER BY m.Id $$;

CREATE FUNCTION Sp_DailyMaltingoneMaster_AddNew(text, int, int, int, int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyMaltingoneMaster VALUES (DEFAULT, $1, $2, $3, $4, $5) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyMaltingoneMaster_Edit(int, text, int, int, int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyMaltingoneMaster SET DrawingNo = $2, DieoperatorName = $3, Planqty = $4,
        Prodqty = $5 WHERE Maltingplanning1 = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyMaltingoneMaster_GetAll(pMaltingplanId int, pMaltingplanning1 int)
    RETURNS TABLE (Maltingplanning1 int, DrawingNo text, DieoperatorName int, Planqty int, Prodqty int, MaltingplanId int,
        Name text) LANGUAGE sql AS $$
    SELECT r.*, e.Name FROM DailyMaltingoneMaster r
    LEFT JOIN EmployeeMaster e ON e.EmployeeId = r.DieoperatorName
    WHERE pMaltingplanning1 IN (0, r.Maltingplanning1) AND pMaltingplanId IN (0, r.MaltingplanId) ORDER BY r.Maltingplanning1 $$;

-- Daily foundry production: sheet, heat, item and degassing rows (die operators four to six come as text; empty is 0)
CREATE TABLE IF NOT EXISTS DailyFoundryProduction (FpId serial PRIMARY KEY, Date timestamp, DocNo text, Unitid int, MetalId int,
    Meltingoperatorone int, Meltingoperatortwo int, Dieoperatorone int, Dieoperatortwo int, Dieoperatorthree int,
    Opreading text, Clreading text, FcStarttime text, FcFinishtime text, PowerAverage text, DrossWeight text,
    InwardRiserWeight text, InwardTurningWeight text, InwardRejectionWeight text, Dieoperatorfour int, Dieoperatorfive int,
    Dieoperatorsix int);
CREATE TABLE IF NOT EXISTS DailyFoundryProductionOne (FqId1 serial PRIMARY KEY, FpId int, HeatNo text, AlloyIngotWeight text,
    AlloyIngotPcs text, RejectionWeight text, ReasonForRejection text, RiserWeight text, TurningWeight text,
    PouringEndTime text, MetalTemp text, AtbrenorFive text, AsrtenNoofPc text, Magnesium text, N2DeGassingTime text, Gr530 text,
    CoverAlFlux text, RejectionNo text, MetalgradId int, Atb text, Atbqty text);
CREATE TABLE IF NOT EXISTS DailyFoundryProductionTwo (FqId2 serial PRIMARY KEY, FpId int, HeatNo text, InsertCorner text,
    ItemNo int, NoofPcs text, WeightInKg text, RejectionPcs text, No text, Reason text);
CREATE TABLE IF NOT EXISTS DailyFoundryProductionThree (Id serial PRIMARY KEY, FpId int, HeatNo text, DGasStartTime text,
    DGasEndTime text);

CREATE FUNCTION Sp_DailyFoundlyProduction_AddNew(timestamp, text, int, int, int, int, int, int, int, text, text, text, text,
    text, text, text, text, text, text, text, text, OUT ReturnValue int, OUT FpId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyFoundryProduction VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14,
        $15, $16, $17, $18, COALESCE(NULLIF($19, ''), '0')::int, COALESCE(NULLIF($20, ''), '0')::int, COALESCE(NULLIF($21, ''),
        '0')::int) RETURNING FpId)
    SELECT 1, w.FpId FROM w $$;

CREATE FUNCTION Sp_DailyFoundlyProduction_Edit(int, timestamp, text, int, int, int, int, int, int, int, text, text, text, text,
    text, text, text, text, text, text, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyFoundryProduction SET Date = $2, DocNo = $3, Unitid = $4, MetalId = $5, Meltingoperatorone = $6,
        Meltingoperatortwo = $7, Dieoperatorone = $8, Dieoperatortwo = $9, Dieoperatorthree = $10, Opreading = $11,
        Clreading = $12, FcStarttime = $13, FcFinishtime = $14, PowerAverage = $15, DrossWeight = $16, InwardRiserWeight = $17,
        InwardTurningWeight = $18, InwardRejectionWeight = $19, Dieoperatorfour = COALESCE(NULLIF($20, ''), '0')::int,
        Dieoperatorfive = COALESCE(NULLIF($21, ''), '0')::int, Dieoperatorsix = COALESCE(NULLIF($22, ''),
        '0')::int WHERE FpId = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundryproduction_GetAll(pFpId int)
    RETURNS TABLE (FpId int, Date timestamp, DocNo text, Unitid int, MetalId int, Meltingoperatorone int,
        Meltingoperatortwo int, Dieoperatorone int, Dieoperatortwo int, Dieoperatorthree int, Opreading text, Clreading text,
        FcStarttime text, FcFinishtime text, PowerAverage text, DrossWeight text, InwardRiserWeight text,
        InwardTurningWeight text, InwardRejectionWeight text, Dieoperatorfour int, Dieoperatorfive int, Dieoperatorsix int,
        UnitName text, Metal_Name text, Meltionone text, MeltionTwo text, Dieopeone text, Dieopetwo text, Dieopethree text)
    LANGUAGE sql AS $$
    SELECT p.*, u.UnitName, t.Metal_Name, m1.Name, m2.Name, d1.Name, d2.Name, d3.Name FROM DailyFoundryProduction p
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId = p.Unitid
    LEFT JOIN MetalMaster t ON t.Metal_ID = p.MetalId
    LEFT JOIN EmployeeMaster m1 ON m1.EmployeeId = p.Meltingoperatorone
    LEFT JOIN EmployeeMaster m2 ON m2.EmployeeId = p.Meltingoperatortwo
    LEFT JOIN EmployeeMaster d1 ON d1.EmployeeId = p.Dieoperatorone
    LEFT JOIN EmployeeMaster d2 ON d2.EmployeeId = p.Dieoperatortwo
    LEFT JOIN EmployeeMaster d3 ON d3.EmployeeId = p.Dieoperatorthree
    WHERE pFpId IN (0, p.FpId) ORDER BY p.FpId $$;

CREATE FUNCTION Sp_DailyFoundlyProductionone_AddNew(int, text, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, int, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyFoundryProductionOne VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13,
        $14, $15, $16, $17, $18, $19, $20) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundlyProductionone_Edit(int, text, text, text, text, text, text, text, text, text, text, text, text,
    text, text, text, text, int, text, text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyFoundryProductionOne SET HeatNo = $2, AlloyIngotWeight = $3, AlloyIngotPcs = $4,
        RejectionWeight = $5, ReasonForRejection = $6, RiserWeight = $7, TurningWeight = $8, PouringEndTime = $9,
        MetalTemp = $10, AtbrenorFive = $11, AsrtenNoofPc = $12, Magnesium = $13, N2DeGassingTime = $14, Gr530 = $15,
        CoverAlFlux = $16, RejectionNo = $17, MetalgradId = $18, Atb = $19, Atbqty = $20 WHERE FqId1 = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundryproductionone_GetAll(pFqId1 int, pFpId int)
    RETURNS TABLE (FqId1 int, FpId int, HeatNo text, AlloyIngotWeight text, AlloyIngotPcs text, RejectionWeight text,
        ReasonForRejection text, RiserWeight text, TurningWeight text, PouringEndTime text, MetalTemp text, AtbrenorFive text,
        AsrtenNoofPc text, Magnesium text, N2DeGassingTime text, Gr530 text, CoverAlFlux text, RejectionNo text,
        MetalgradId int, Atb text, Atbqty text, Grade_Name text) LANGUAGE sql AS $$
    SELECT r.*, g.Grade_Name FROM DailyFoundryProductionOne r
    LEFT JOIN GradeMaster g ON g.Grade_ID = r.MetalgradId
    WHERE pFqId1 IN (0, r.FqId1) AND pFpId IN (0, r.FpId) ORDER BY r.FqId1 $$;

CREATE FUNCTION Sp_DailyFoundlyProductiontwo_AddNew(int, text, text, int, text, text, text, text,
    text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyFoundryProductionTwo VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundlyProductiontwo_Edit(int, text, text, int, text, text, text, text,
    text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyFoundryProductionTwo SET HeatNo = $2, InsertCorner = $3, ItemNo = $4, NoofPcs = $5, WeightInKg = $6,
        RejectionPcs = $7, No = $8, Reason = $9
        WHERE FqId2 = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundryproductiontwo_GetAll(pFqId2 int, pFpId int)
    RETURNS TABLE (FqId2 int, FpId int, HeatNo text, InsertCorner text, ItemNo int, NoofPcs text, WeightInKg text,
        RejectionPcs text, No text, Reason text, DesignName text) LANGUAGE sql AS $$
    SELECT r.*, i.DesignName FROM DailyFoundryProductionTwo r
    LEFT JOIN ItemMaster i ON i.Item_Id = r.ItemNo
    WHERE pFqId2 IN (0, r.FqId2) AND pFpId IN (0, r.FpId) ORDER BY r.FqId2 $$;

CREATE FUNCTION Sp_DailyFoundlyProductionthree_AddNew(int, text, text, text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DailyFoundryProductionThree VALUES (DEFAULT, $1, $2, $3, $4) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundlyProductionthree_Edit(int, text, text, text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DailyFoundryProductionThree SET HeatNo = $2, DGasStartTime = $3,
        DGasEndTime = $4 WHERE Id = $1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DailyFoundryproductionthree_GetAll(pId int, pFpId int)
    RETURNS TABLE (Id int, FpId int, HeatNo text, DGasStartTime text, DGasEndTime text) LANGUAGE sql AS $$
    SELECT r.* FROM DailyFoundryProductionThree r WHERE pId IN (0, r.Id) AND pFpId IN (0, r.FpId) ORDER BY r.Id $$;
