-- Issue 8: heat treatment, CNC machine, hardness, anodizing, galvanizing, short machine and fettling production.

-- Heat treatment
CREATE TABLE IF NOT EXISTS HeatTreatment (HeatId serial PRIMARY KEY, DocNo text, Metaltype int, Date timestamp, DrawingNo text,
    Noofpcs text, wtg text, Typeofcycle text, Tempsetting text, Sokinghour text, SokingMinutes text, Startcycle text,
    Finishcycle text, TotalHours text, Quenchingtypeof text, Remarks text);

CREATE FUNCTION Sp_HeatTreatment_AddNew(pDocNo text, pMetaltype int, pDate timestamp, pDrawingNo text, pNoofpcs text, pwtg text,
    pTypeofcycle text, pTempsetting text, pSokinghour text, pSokingMinutes text, pStartcycle text, pFinishcycle text,
    pTotalHours text, pQuenchingtypeof text, pRemarks text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO HeatTreatment (DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg, Typeofcycle, Tempsetting, Sokinghour,
        SokingMinutes, Startcycle, Finishcycle, TotalHours, Quenchingtypeof, Remarks)
        VALUES (pDocNo, pMetaltype, pDate, pDrawingNo, pNoofpcs, pwtg, pTypeofcycle, pTempsetting, pSokinghour, pSokingMinutes,
        pStartcycle, pFinishcycle, pTotalHours, pQuenchingtypeof, pRemarks) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_HeatTreatment_EditNew(pHeatId int, pDocNo text, pMetaltype int, pDate timestamp, pDrawingNo text, pNoofpcs text,
    pwtg text, pTypeofcycle text, pTempsetting text, pSokinghour text, pSokingMinutes text, pStartcycle text, pFinishcycle text,
    pTotalHours text, pQuenchingtypeof text, pRemarks text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE HeatTreatment SET DocNo = pDocNo, Metaltype = pMetaltype, Date = pDate, DrawingNo = pDrawingNo,
        Noofpcs = pNoofpcs, wtg = pwtg, Typeofcycle = pTypeofcycle, Tempsetting = pTempsetting, Sokinghour = pSokinghour,
        SokingMinutes = pSokingMinutes, Startcycle = pStartcycle, Finishcycle = pFinishcycle, TotalHours = pTotalHours,
        Quenchingtypeof = pQuenchingtypeof, Remarks = pRemarks WHERE HeatId = pHeatId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_HeatTreatment_GetAll(pHeatId int)
    RETURNS TABLE (HeatId int, DocNo text, Metaltype int, Date timestamp, DrawingNo text, Noofpcs text, wtg text, Typeofcycle text,
        Tempsetting text, Sokinghour text, SokingMinutes text, Startcycle text, Finishcycle text, TotalHours text,
        Quenchingtypeof text, Remarks text, Metal_Name text) LANGUAGE sql AS $$
    SELECT h.HeatId, h.DocNo, h.Metaltype, h.Date, h.DrawingNo, h.Noofpcs, h.wtg, h.Typeofcycle, h.Tempsetting, h.Sokinghour,
        h.SokingMinutes, h.Startcycle, h.Finishcycle, h.TotalHours, h.Quenchingtypeof, h.Remarks, m.Metal_Name
    FROM HeatTreatment h
    LEFT JOIN MetalMaster m ON m.Metal_ID = h.Metaltype
    WHERE pHeatId IN (0, h.HeatId) ORDER BY h.HeatId $$;

-- CNC machine production: the header (its metal type an int code sent as text, shift counts), production rows and tools
CREATE TABLE IF NOT EXISTS CncMachinProduction (CncId serial PRIMARY KEY, DocNo text, MetalType int, Date timestamp, Shiftday int,
    ShiftNight int, MachinMasterId int);
CREATE TABLE IF NOT EXISTS CncMachinProductionOne (CncId1 serial PRIMARY KEY, CncId int, TimeFromTo text, DrawingNo int,
    OperatorName text, JobTitle int, CycleTimeMachin text, CycleTimeClamp text, TotalTime text, QuantityTarget text,
    QuantityActual text, Remarks text, RequiredDimensions text, RequiredDimensionstwo text, RequiredDimensionsthree text,
    ActualDimensions text, ReadingOpening text, ReadingClosing text, TotalReading text, TimeFromEnd text, CycleTotalTime text,
    RequiredDimensionsfour text, RequiredDimensionsfive text, ActualDimensionstwo text, ActualDimensionsthree text,
    ActualDimensionsfour text, ActualDimensionsfive text);
CREATE TABLE IF NOT EXISTS CncMachinProductiontwo (CncId2 serial PRIMARY KEY, CncId int, ToolType text, InsertCorner text,
    Inserts text, Make text, Reason text);

CREATE FUNCTION Sp_Cncmachine_AddNew(pDocNo text, pMetalType text, pDate timestamp, pdayShift int, pNightShift int,
    pMachinMasterId int, OUT ReturnValue int, OUT Cmpid int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CncMachinProduction (DocNo, MetalType, Date, Shiftday, ShiftNight, MachinMasterId)
        VALUES (pDocNo, pMetalType::int, pDate, pdayShift, pNightShift, pMachinMasterId) RETURNING CncId)
    SELECT 1, CncId FROM w $$;

CREATE FUNCTION Sp_Cncmachine_Edit(pCncId int, pDocNo text, pMetalType text, pDate timestamp, pdayShift int, pNightShift int,
    pMachinMasterId int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CncMachinProduction SET DocNo = pDocNo, MetalType = pMetalType::int, Date = pDate, Shiftday = pdayShift,
        ShiftNight = pNightShift, MachinMasterId = pMachinMasterId WHERE CncId = pCncId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Cncmachineone_AddNew(pCncId int, pTimeFromTo text, pDrawingNo int, pOperatorName text, pJobTitle int,
    pCycleTimeMachin text, pCycleTimeClamp text, pTotalTime text, pTargetQuantity text, pTargetActual text, pRemarks text,
    pRequiredDimensions text, pRequiredDimensionstwo text, pRequiredDimensionsthree text, pActualDimensions text,
    pReadingOpening text, pReadingClosing text, pTotalReading text, pTimeFromEnd text, pCycleTotalTime text,
    pRequiredDimensionsfour text, pRequiredDimensionsfive text, pActualDimensionstwo text, pActualDimensionsthree text,
    pActualDimensionsfour text, pActualDimensionsfive text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CncMachinProductionOne (CncId, TimeFromTo, DrawingNo, OperatorName, JobTitle, CycleTimeMachin,
        CycleTimeClamp, TotalTime, QuantityTarget, QuantityActual, Remarks, RequiredDimensions, RequiredDimensionstwo,
        RequiredDimensionsthree, ActualDimensions, ReadingOpening, ReadingClosing, TotalReading, TimeFromEnd, CycleTotalTime,
        RequiredDimensionsfour, RequiredDimensionsfive, ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour,
        ActualDimensionsfive)
        VALUES (pCncId, pTimeFromTo, pDrawingNo, pOperatorName, pJobTitle, pCycleTimeMachin, pCycleTimeClamp, pTotalTime,
        pTargetQuantity, pTargetActual, pRemarks, pRequiredDimensions, pRequiredDimensionstwo, pRequiredDimensionsthree,
        pActualDimensions, pReadingOpening, pReadingClosing, pTotalReading, pTimeFromEnd, pCycleTotalTime, pRequiredDimensionsfour,
        pRequiredDimensionsfive, pActualDimensionstwo, pActualDimensionsthree, pActualDimensionsfour, pActualDimensionsfive)
        RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Cncmachineone_Edit(pCncId1 int, pTimeFromTo text, pDrawingNo int, pOperatorName text, pJobTitle int,
    pCycleTimeMachin text, pCycleTimeClamp text, pTotalTime text, pTargetQuantity text, pTargetActual text, pRemarks text,
    pRequiredDimensions text, pRequiredDimensionstwo text, pRequiredDimensionsthree text, pActualDimensions text,
    pReadingOpening text, pReadingClosing text, pTotalReading text, pTimeFromEnd text, pCycleTotalTime text,
    pRequiredDimensionsfour text, pRequiredDimensionsfive text, pActualDimensionstwo text, pActualDimensionsthree text,
    pActualDimensionsfour text, pActualDimensionsfive text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CncMachinProductionOne SET TimeFromTo = pTimeFromTo, DrawingNo = pDrawingNo, OperatorName = pOperatorName,
        JobTitle = pJobTitle, CycleTimeMachin = pCycleTimeMachin, CycleTimeClamp = pCycleTimeClamp, TotalTime = pTotalTime,
        QuantityTarget = pTargetQuantity, QuantityActual = pTargetActual, Remarks = pRemarks,
        RequiredDimensions = pRequiredDimensions, RequiredDimensionstwo = pRequiredDimensionstwo,
        RequiredDimensionsthree = pRequiredDimensionsthree, ActualDimensions = pActualDimensions, ReadingOpening = pReadingOpening,
        ReadingClosing = pReadingClosing, TotalReading = pTotalReading, TimeFromEnd = pTimeFromEnd, CycleTotalTime = pCycleTotalTime,
        RequiredDimensionsfour = pRequiredDimensionsfour, RequiredDimensionsfive = pRequiredDimensionsfive,
        ActualDimensionstwo = pActualDimensionstwo, ActualDimensionsthree = pActualDimensionsthree,
        ActualDimensionsfour = pActualDimensionsfour, ActualDimensionsfive = pActualDimensionsfive
        WHERE CncId1 = pCncId1 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Cncmachinetwo_AddNew(pCncId int, pToolType text, pInsertCorner text, pInsert text, pMake text, pReason text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CncMachinProductiontwo (CncId, ToolType, InsertCorner, Inserts, Make, Reason)
        VALUES (pCncId, pToolType, pInsertCorner, pInsert, pMake, pReason) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Cncmachinetwo_Edit(pCncId2 int, pToolType text, pInsertCorner text, pInsert text, pMake text, pReason text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CncMachinProductiontwo SET ToolType = pToolType, InsertCorner = pInsertCorner, Inserts = pInsert, Make = pMake,
        Reason = pReason WHERE CncId2 = pCncId2 RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CncMachinProduction_GetAll(pCncId int)
    RETURNS TABLE (CncId int, DocNo text, MetalType int, Date timestamp, Shiftday int, ShiftNight int, MachineNo text,
        MateriylType text, dayshift text, neightshift text, MachinMasterId int, MachinName text) LANGUAGE sql AS $$
    SELECT c.CncId, c.DocNo, COALESCE(c.MetalType, 0), c.Date, c.Shiftday, c.ShiftNight, NULL::text, NULL::text, c.Shiftday::text,
        c.ShiftNight::text, c.MachinMasterId, m.MachinName
    FROM CncMachinProduction c
    LEFT JOIN MachinMaster m ON m.Id = c.MachinMasterId
    WHERE pCncId IN (0, c.CncId) ORDER BY c.CncId $$;

CREATE FUNCTION Sp_CncMachinProductionOne_GetAll(pCncId1 int, pCncId int)
    RETURNS TABLE (CncId1 int, TimeFromTo text, DrawingNo int, OperatorName text, JobTitle int, CycleTimeMachin text,
        CycleTimeClamp text, TotalTime text, QuantityTarget text, QuantityActual text, Remarks text, ReadingOpening text,
        ReadingClosing text, TotalReading text, RequiredDimensions text, RequiredDimensionstwo text, RequiredDimensionsthree text,
        RequiredDimensionsfour text, RequiredDimensionsfive text, ActualDimensions text, ActualDimensionstwo text,
        ActualDimensionsthree text, ActualDimensionsfour text, ActualDimensionsfive text, CncId int, DesignName text,
        TimeFromEnd text, NameOfProcess text, CycleTotalTime text) LANGUAGE sql AS $$
    SELECT c.CncId1, c.TimeFromTo, c.DrawingNo, c.OperatorName, c.JobTitle, c.CycleTimeMachin, c.CycleTimeClamp, c.TotalTime,
        c.QuantityTarget, c.QuantityActual, c.Remarks, c.ReadingOpening, c.ReadingClosing, c.TotalReading,
        COALESCE(c.RequiredDimensions, '0'), COALESCE(c.RequiredDimensionstwo, '0'), COALESCE(c.RequiredDimensionsthree, '0'),
        COALESCE(c.RequiredDimensionsfour, '0'), COALESCE(c.RequiredDimensionsfive, '0'), COALESCE(c.ActualDimensions, '0'),
        COALESCE(c.ActualDimensionstwo, '0'), COALESCE(c.ActualDimensionsthree, '0'), COALESCE(c.ActualDimensionsfour, '0'),
        COALESCE(c.ActualDimensionsfive, '0'), c.CncId, i.DesignName, c.TimeFromEnd, s.NameOfProcess, c.CycleTotalTime
    FROM CncMachinProductionOne c
    LEFT JOIN ItemMaster i ON i.Item_Id = c.DrawingNo
    LEFT JOIN StageProcessMaster s ON s.StageProcess_ID = c.JobTitle
    WHERE pCncId1 IN (0, c.CncId1) AND pCncId IN (0, c.CncId) ORDER BY c.CncId1 $$;

CREATE FUNCTION Sp_CncMachinProductiontwo_GetAll(pCncId2 int, pCncId int)
    RETURNS TABLE (CncId2 int, ToolType text, InsertCorner text, Inserts text, Make text, Reason text, CncId int) LANGUAGE sql AS $$
    SELECT c.CncId2, c.ToolType, c.InsertCorner, c.Inserts, c.Make, c.Reason, c.CncId FROM CncMachinProductiontwo c
    WHERE pCncId2 IN (0, c.CncId2) AND pCncId IN (0, c.CncId) ORDER BY c.CncId2 $$;

-- Hardness record with its lot quantities
CREATE TABLE IF NOT EXISTS HardnessRecord (HrId serial PRIMARY KEY, DocNo text, MetalType int, Date timestamp, TypeofTretmentHt text,
    TypeofTretmentCast text, MateriyalGrade text, DrawingNo int, LotQty text, Remarks text);
CREATE TABLE IF NOT EXISTS HardnessLotQty (HlId serial PRIMARY KEY, PerLotQty text, HardnesObtain text, HrId int);

CREATE FUNCTION Sp_Hardness_AddNew(pDocNo text, pMetalType int, pDate timestamp, pTypeofTretmentHt text, pTypeofTretmentCast text,
    pMateriyalGrade text, pDrawingNo int, pLotQty text, pRemarks text, OUT ReturnValue int, OUT HrId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO HardnessRecord (DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast, MateriyalGrade, DrawingNo,
        LotQty, Remarks) VALUES (pDocNo, pMetalType, pDate, pTypeofTretmentHt, pTypeofTretmentCast, pMateriyalGrade, pDrawingNo,
        pLotQty, pRemarks) RETURNING HrId)
    SELECT 1, HrId FROM w $$;

CREATE FUNCTION Sp_Hardness_EditNew(pHrId int, pDocNo text, pMetalType int, pDate timestamp, pTypeofTretmentHt text,
    pTypeofTretmentCast text, pMateriyalGrade text, pDrawingNo int, pLotQty text, pRemarks text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE HardnessRecord SET DocNo = pDocNo, MetalType = pMetalType, Date = pDate, TypeofTretmentHt = pTypeofTretmentHt,
        TypeofTretmentCast = pTypeofTretmentCast, MateriyalGrade = pMateriyalGrade, DrawingNo = pDrawingNo, LotQty = pLotQty,
        Remarks = pRemarks WHERE HrId = pHrId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_HardnessLotQty_AddNew(pPerLotQty text, pHardnesObtain text, pHrId int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO HardnessLotQty (PerLotQty, HardnesObtain, HrId) VALUES (pPerLotQty, pHardnesObtain, pHrId) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_HardnessLotQty_Edit(pHlId int, pPerLotQty text, pHardnesObtain text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE HardnessLotQty SET PerLotQty = pPerLotQty, HardnesObtain = pHardnesObtain WHERE HlId = pHlId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_HardnessRecord_GetAll(pHrId int)
    RETURNS TABLE (HrId int, DocNo text, MetalType int, Date timestamp, TypeofTretmentHt text, TypeofTretmentCast text,
        MateriyalGrade text, DrawingNo int, LotQty text, Remarks text) LANGUAGE sql AS $$
    SELECT h.HrId, h.DocNo, h.MetalType, h.Date, h.TypeofTretmentHt, h.TypeofTretmentCast, h.MateriyalGrade, h.DrawingNo, h.LotQty,
        h.Remarks FROM HardnessRecord h WHERE pHrId IN (0, h.HrId) ORDER BY h.HrId $$;

CREATE FUNCTION Sp_HardnessLotQty_GetAll(pHlId int, pHrId int)
    RETURNS TABLE (HlId int, PerLotQty text, HardnesObtain text, HrId int) LANGUAGE sql AS $$
    SELECT l.HlId, l.PerLotQty, l.HardnesObtain, l.HrId FROM HardnessLotQty l
    WHERE pHlId IN (0, l.HlId) AND pHrId IN (0, l.HrId) ORDER BY l.HlId $$;

-- Anodizing with its rows
CREATE TABLE IF NOT EXISTS Anodiszing (Anodiszingid serial PRIMARY KEY, Metaltype int, Date timestamp, Aluwire text,
    Titaniumbolts text, Dmwater text, SulphuricAcid text, Nitricacid text, CausticSoda text, Starttimeofchillingplant text,
    StartEnergyreading text, CloseEnergyreading text);
CREATE TABLE IF NOT EXISTS Anodiszingone (Anodiszingidone serial PRIMARY KEY, Anodiszingid int, StartTime text, FinishTime text,
    Temp text, Qty text, WeightPerPices text, ThicknessMicron text, OkPices text, Rework text, Remark text);

CREATE FUNCTION Sp_Anodiszing_AddNew(pMetaltype int, pDate timestamp, pAluwire text, pTitaniumbolts text, pDmwater text,
    pSulphuricAcid text, pNitricacid text, pCausticSoda text, pStarttimeofchillingplant text, pStartEnergyreading text,
    pCloseEnergyreading text, OUT ReturnValue int, OUT Anodiszingid int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO Anodiszing (Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid, Nitricacid, CausticSoda,
        Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading) VALUES (pMetaltype, pDate, pAluwire, pTitaniumbolts,
        pDmwater, pSulphuricAcid, pNitricacid, pCausticSoda, pStarttimeofchillingplant, pStartEnergyreading, pCloseEnergyreading)
        RETURNING Anodiszingid)
    SELECT 1, Anodiszingid FROM w $$;

CREATE FUNCTION Sp_Anodiszing_Edit(pAnodiszingid int, pMetaltype int, pDate timestamp, pAluwire text, pTitaniumbolts text,
    pDmwater text, pSulphuricAcid text, pNitricacid text, pCausticSoda text, pStarttimeofchillingplant text,
    pStartEnergyreading text, pCloseEnergyreading text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE Anodiszing SET Metaltype = pMetaltype, Date = pDate, Aluwire = pAluwire, Titaniumbolts = pTitaniumbolts,
        Dmwater = pDmwater, SulphuricAcid = pSulphuricAcid, Nitricacid = pNitricacid, CausticSoda = pCausticSoda,
        Starttimeofchillingplant = pStarttimeofchillingplant, StartEnergyreading = pStartEnergyreading,
        CloseEnergyreading = pCloseEnergyreading WHERE Anodiszingid = pAnodiszingid RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Anodiszingone_AddNew(pAnodiszingid int, pStartTime text, pFinishTime text, pTemp text, pQty text,
    pWeightPerPices text, pThicknessMicron text, pOkPices text, pRework text, pRemark text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO Anodiszingone (Anodiszingid, StartTime, FinishTime, Temp, Qty, WeightPerPices, ThicknessMicron, OkPices,
        Rework, Remark) VALUES (pAnodiszingid, pStartTime, pFinishTime, pTemp, pQty, pWeightPerPices, pThicknessMicron, pOkPices,
        pRework, pRemark) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Anodiszingone_Edit(pAnodiszingidone int, pStartTime text, pFinishTime text, pTemp text, pQty text,
    pWeightPerPices text, pThicknessMicron text, pOkPices text, pRework text, pRemark text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE Anodiszingone SET StartTime = pStartTime, FinishTime = pFinishTime, Temp = pTemp, Qty = pQty,
        WeightPerPices = pWeightPerPices, ThicknessMicron = pThicknessMicron, OkPices = pOkPices, Rework = pRework, Remark = pRemark
        WHERE Anodiszingidone = pAnodiszingidone RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Anodiszing_GetAlll(pAnodiszingid int)
    RETURNS TABLE (Anodiszingid int, Metaltype int, Date timestamp, Aluwire text, Titaniumbolts text, Dmwater text,
        SulphuricAcid text, Nitricacid text, CausticSoda text, Starttimeofchillingplant text, StartEnergyreading text,
        CloseEnergyreading text) LANGUAGE sql AS $$
    SELECT a.Anodiszingid, a.Metaltype, a.Date, a.Aluwire, a.Titaniumbolts, a.Dmwater, a.SulphuricAcid, a.Nitricacid, a.CausticSoda,
        a.Starttimeofchillingplant, a.StartEnergyreading, a.CloseEnergyreading
    FROM Anodiszing a WHERE pAnodiszingid IN (0, a.Anodiszingid) ORDER BY a.Anodiszingid $$;

CREATE FUNCTION Sp_Anodiszingone_GetAll(pAnodiszingidone int, pAnodiszingid int)
    RETURNS TABLE (Anodiszingidone int, Anodiszingid int, StartTime text, FinishTime text, Temp text, Qty text, WeightPerPices text,
        ThicknessMicron text, OkPices text, Rework text, Remark text) LANGUAGE sql AS $$
    SELECT o.Anodiszingidone, o.Anodiszingid, o.StartTime, o.FinishTime, o.Temp, o.Qty, o.WeightPerPices, o.ThicknessMicron,
        o.OkPices, o.Rework, o.Remark FROM Anodiszingone o
    WHERE pAnodiszingidone IN (0, o.Anodiszingidone) AND pAnodiszingid IN (0, o.Anodiszingid) ORDER BY o.Anodiszingidone $$;

-- Galvanizing: the header, its production (with the header's stop temperature), breakdown and material stock rows
CREATE TABLE IF NOT EXISTS Galvaniz (GalvanizId serial PRIMARY KEY, DocNo text, MetalType int, Date timestamp, furancestarttime text,
    furancemelttime text, stoptime text, tempwhenstartrts text, tempwhenmelt text, tempwhenstops text, energymtroread text,
    energymtrmeltread text, cread text);
CREATE TABLE IF NOT EXISTS Galvanizproduction (GalvanizproductId serial PRIMARY KEY, DrawingNo int, Qty text, mcweight text,
    glweight text, coatingthickness text, GalvanizId int);
CREATE TABLE IF NOT EXISTS Galvanizbreckdown (GalvanizbreakkId serial PRIMARY KEY, GalvanizId int, Starttime text, StopTime text,
    Reason text, partchange text);
CREATE TABLE IF NOT EXISTS materiyalstock (GalvanizMaterialId serial PRIMARY KEY, GalvanizId int, Itemname text, received text,
    issue text);

CREATE FUNCTION Sp_Galvaniz_AddNew(pDocNo text, pMetalType int, pDate timestamp, pfurancestarttime text, pfurancemelttime text,
    pstoptime text, ptempwhenstartrts text, ptempwhenmelt text, ptempwhenstops text, penergymtroread text,
    penergymtrmeltread text, pcread text, OUT ReturnValue int, OUT GalvanizId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO Galvaniz (DocNo, MetalType, Date, furancestarttime, furancemelttime, stoptime, tempwhenstartrts,
        tempwhenmelt, tempwhenstops, energymtroread, energymtrmeltread, cread) VALUES (pDocNo, pMetalType, pDate,
        pfurancestarttime, pfurancemelttime, pstoptime, ptempwhenstartrts, ptempwhenmelt, ptempwhenstops, penergymtroread,
        penergymtrmeltread, pcread) RETURNING GalvanizId)
    SELECT 1, GalvanizId FROM w $$;

CREATE FUNCTION Sp_Galvaniz_Edit(pGalvanizId int, pDocNo text, pMetalType int, pDate timestamp, pfurancestarttime text,
    pfurancemelttime text, pstoptime text, ptempwhenstartrts text, ptempwhenmelt text, ptempwhenstops text, penergymtroread text,
    penergymtrmeltread text, pcread text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE Galvaniz SET DocNo = pDocNo, MetalType = pMetalType, Date = pDate, furancestarttime = pfurancestarttime,
        furancemelttime = pfurancemelttime, stoptime = pstoptime, tempwhenstartrts = ptempwhenstartrts, tempwhenmelt = ptempwhenmelt,
        tempwhenstops = ptempwhenstops, energymtroread = penergymtroread, energymtrmeltread = penergymtrmeltread, cread = pcread
        WHERE GalvanizId = pGalvanizId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Galvaniz_GetAll(pGalvanizId int)
    RETURNS TABLE (GalvanizId int, DocNo text, MetalType int, Date timestamp, furancestarttime text, furancemelttime text,
        stoptime text, tempwhenstartrts text, tempwhenmelt text, tempwhenstops text, energymtroread text, energymtrmeltread text,
        cread text, Metal_Name text) LANGUAGE sql AS $$
    SELECT g.GalvanizId, g.DocNo, g.MetalType, g.Date, g.furancestarttime, g.furancemelttime, g.stoptime, g.tempwhenstartrts,
        g.tempwhenmelt, g.tempwhenstops, g.energymtroread, g.energymtrmeltread, g.cread, m.Metal_Name
    FROM Galvaniz g
    LEFT JOIN MetalMaster m ON m.Metal_ID = g.MetalType
    WHERE pGalvanizId IN (0, g.GalvanizId) ORDER BY g.GalvanizId $$;

CREATE FUNCTION Sp_Galvanizproduction_AddNew(pDrawingNo int, pQty text, pmcweight text, pglweight text, pcoatingthickness text,
    pGalvanizId int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO Galvanizproduction (DrawingNo, Qty, mcweight, glweight, coatingthickness, GalvanizId)
        VALUES (pDrawingNo, pQty, pmcweight, pglweight, pcoatingthickness, pGalvanizId) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Galvanizproduction_Edit(pGalvanizproductId int, pDrawingNo int, pQty text, pmcweight text, pglweight text,
    pcoatingthickness text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE Galvanizproduction SET DrawingNo = pDrawingNo, Qty = pQty, mcweight = pmcweight, glweight = pglweight,
        coatingthickness = pcoatingthickness WHERE GalvanizproductId = pGalvanizproductId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_production_GetAll(pGalvanizproductId int, pGalvanizId int)
    RETURNS TABLE (GalvanizproductId int, DrawingNo int, tempwhenstops text, Qty text, mcweight text, glweight text,
        coatingthickness text, GalvanizId int, DesignName text) LANGUAGE sql AS $$
    SELECT p.GalvanizproductId, p.DrawingNo, g.tempwhenstops, p.Qty, p.mcweight, p.glweight, p.coatingthickness, p.GalvanizId,
        i.DesignName
    FROM Galvanizproduction p
    LEFT JOIN Galvaniz g ON g.GalvanizId = p.GalvanizId
    LEFT JOIN ItemMaster i ON i.Item_Id = p.DrawingNo
    WHERE pGalvanizproductId IN (0, p.GalvanizproductId) AND pGalvanizId IN (0, p.GalvanizId) ORDER BY p.GalvanizproductId $$;

CREATE FUNCTION Sp_Galvanizbreckdown_AddNew(pGalvanizId int, pStarttime text, pStopTime text, pReason text, ppartchange text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO Galvanizbreckdown (GalvanizId, Starttime, StopTime, Reason, partchange)
        VALUES (pGalvanizId, pStarttime, pStopTime, pReason, ppartchange) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Galvanizbreckdown_Edit(pGalvanizbreakkId int, pStarttime text, pStopTime text, pReason text, ppartchange text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE Galvanizbreckdown SET Starttime = pStarttime, StopTime = pStopTime, Reason = pReason, partchange = ppartchange
        WHERE GalvanizbreakkId = pGalvanizbreakkId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_breckdown_GetAll(pGalvanizbreakkId int, pGalvanizId int)
    RETURNS TABLE (GalvanizbreakkId int, GalvanizId int, Starttime text, StopTime text, Reason text, partchange text)
    LANGUAGE sql AS $$
    SELECT b.GalvanizbreakkId, b.GalvanizId, b.Starttime, b.StopTime, b.Reason, b.partchange FROM Galvanizbreckdown b
    WHERE pGalvanizbreakkId IN (0, b.GalvanizbreakkId) AND pGalvanizId IN (0, b.GalvanizId) ORDER BY b.GalvanizbreakkId $$;

CREATE FUNCTION Sp_materialstock_AddNew(pGalvanizId int, pItemname text, preceived text, pissue text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO materiyalstock (GalvanizId, Itemname, received, issue) VALUES (pGalvanizId, pItemname, preceived, pissue)
        RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_materialstock_Edit(pGalvanizMaterialId int, pItemname text, preceived text, pissue text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE materiyalstock SET Itemname = pItemname, received = preceived, issue = pissue
        WHERE GalvanizMaterialId = pGalvanizMaterialId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_materiyalstock_GetAll(pGalvanizMaterialId int, pGalvanizId int)
    RETURNS TABLE (GalvanizMaterialId int, GalvanizId int, Itemname text, received text, issue text) LANGUAGE sql AS $$
    SELECT s.GalvanizMaterialId, s.GalvanizId, s.Itemname, s.received, s.issue FROM materiyalstock s
    WHERE pGalvanizMaterialId IN (0, s.GalvanizMaterialId) AND pGalvanizId IN (0, s.GalvanizId) ORDER BY s.GalvanizMaterialId $$;

-- Short machine production: the header (its unit a production unit code held as text) and its rows (vendor and item codes as text)
CREATE TABLE IF NOT EXISTS ShortMachineProduction (Id serial PRIMARY KEY, Date timestamp, UnitId text);
CREATE TABLE IF NOT EXISTS ShortMachineProductionOne (Id serial PRIMARY KEY, ShortMachineProductionId int, VendorId text,
    MachineNo text, itemId text, Quantity numeric(18,3), ActualWeight numeric(18,3), StdWeight numeric(18,3), PoNumber text);

CREATE FUNCTION Sp_ShortMachineProduction_AddNew(pDate timestamp, pUnitId text, OUT ReturnValue int,
    OUT FShortMachineProductionId int) LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ShortMachineProduction (Date, UnitId) VALUES (pDate, pUnitId) RETURNING Id)
    SELECT 1, Id FROM w $$;

CREATE FUNCTION Sp_ShortMachineProduction_Edit(pId int, pDate timestamp, pUnitId text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ShortMachineProduction SET Date = pDate, UnitId = pUnitId WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ShortMachineProductionone_AddNew(pShortMachineProductionId int, pVendorId text, pMachineNo text, pitemId text,
    pQuantity numeric, pActualWeight numeric, pStdWeight numeric, pPoNumber text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ShortMachineProductionOne (ShortMachineProductionId, VendorId, MachineNo, itemId, Quantity, ActualWeight,
        StdWeight, PoNumber) VALUES (pShortMachineProductionId, pVendorId, pMachineNo, pitemId, pQuantity, pActualWeight, pStdWeight,
        pPoNumber) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ShortMachineProductionone_Edit(pId int, pVendorId text, pMachineNo text, pitemId text, pQuantity numeric,
    pActualWeight numeric, pStdWeight numeric, pPoNumber text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ShortMachineProductionOne SET VendorId = pVendorId, MachineNo = pMachineNo, itemId = pitemId,
        Quantity = pQuantity, ActualWeight = pActualWeight, StdWeight = pStdWeight, PoNumber = pPoNumber WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ShortMachineProduction_GetAll(pId int)
    RETURNS TABLE (Id int, Date timestamp, UnitId text, UnitName text) LANGUAGE sql AS $$
    SELECT s.Id, s.Date, s.UnitId, u.UnitName FROM ShortMachineProduction s
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = s.UnitId
    WHERE pId IN (0, s.Id) ORDER BY s.Id $$;

CREATE FUNCTION Sp_ShortMachineProductionOne_GetAll(pId int, pShortMachineProductionId int)
    RETURNS TABLE (Id int, ShortMachineProductionId int, VendorId text, MachineNo text, itemId text, Quantity int,
        ActualWeight numeric, StdWeight numeric, NameOfVendor text, DesignName text, PoNumber text) LANGUAGE sql AS $$
    SELECT s.Id, s.ShortMachineProductionId, s.VendorId, s.MachineNo, s.itemId, s.Quantity::int, s.ActualWeight, s.StdWeight,
        v.NameOfVendor, i.DesignName, s.PoNumber
    FROM ShortMachineProductionOne s
    LEFT JOIN VendorMaster v ON v.Vendor_Id::text = s.VendorId
    LEFT JOIN ItemMaster i ON i.Item_Id::text = s.itemId
    WHERE pId IN (0, s.Id) AND pShortMachineProductionId IN (0, s.ShortMachineProductionId) ORDER BY s.Id $$;

-- Fettling production: the header (its unit an int code sent as text) and its rows (vendor and item codes as text)
CREATE TABLE IF NOT EXISTS FettlingProduction (Id serial PRIMARY KEY, Date timestamp, UnitId int);
CREATE TABLE IF NOT EXISTS FettlingProductionOne (Id serial PRIMARY KEY, FettlingProductionId int, VendorId text, itemId text,
    Quantity int, ActualWeight numeric(18,3), StdWeight numeric(18,3), PoNumber text);

CREATE FUNCTION Sp_FettlingProduction_AddNew(pDate timestamp, pUnitId text, OUT ReturnValue int, OUT FettlingProductionId int)
    LANGUAGE sql AS $$
    WITH w AS (INSERT INTO FettlingProduction (Date, UnitId) VALUES (pDate, pUnitId::int) RETURNING Id)
    SELECT 1, Id FROM w $$;

CREATE FUNCTION Sp_FettlingProduction_Edit(pId int, pDate timestamp, pUnitId text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE FettlingProduction SET Date = pDate, UnitId = pUnitId::int WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_FettlingProductionone_AddNew(pFettlingProductionId int, pVendorId text, pitemId text, pQuantity int,
    pActualWeight numeric, pStdWeight numeric, pPoNumber text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO FettlingProductionOne (FettlingProductionId, VendorId, itemId, Quantity, ActualWeight, StdWeight, PoNumber)
        VALUES (pFettlingProductionId, pVendorId, pitemId, pQuantity, pActualWeight, pStdWeight, pPoNumber) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_FettlingProductionone_Edit(pId int, pVendorId text, pitemId text, pQuantity int, pActualWeight numeric,
    pStdWeight numeric, pPoNumber text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE FettlingProductionOne SET VendorId = pVendorId, itemId = pitemId, Quantity = pQuantity,
        ActualWeight = pActualWeight, StdWeight = pStdWeight, PoNumber = pPoNumber WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_FettlingProduction_GetAll(pId int)
    RETURNS TABLE (Id int, Date timestamp, UnitId int, UnitName text) LANGUAGE sql AS $$
    SELECT f.Id, f.Date, COALESCE(f.UnitId, 0), u.UnitName FROM FettlingProduction f
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId = f.UnitId
    WHERE pId IN (0, f.Id) ORDER BY f.Id $$;

CREATE FUNCTION Sp_FettlingProductionOne_GetAll(pId int, pFettlingProductionId int)
    RETURNS TABLE (Id int, FettlingProductionId int, VendorId text, itemId text, Quantity int, ActualWeight numeric,
        StdWeight numeric, NameOfVendor text, DesignName text, PoNumber text) LANGUAGE sql AS $$
    SELECT f.Id, f.FettlingProductionId, f.VendorId, f.itemId, f.Quantity, f.ActualWeight, f.StdWeight, v.NameOfVendor,
        i.DesignName, f.PoNumber
    FROM FettlingProductionOne f
    LEFT JOIN VendorMaster v ON v.Vendor_Id::text = f.VendorId
    LEFT JOIN ItemMaster i ON i.Item_Id::text = f.itemId
    WHERE pId IN (0, f.Id) AND pFettlingProductionId IN (0, f.FettlingProductionId) ORDER BY f.Id $$;
