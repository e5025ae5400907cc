-- The LORVENEX database (PostgreSQL): its tables, the Errors rows and one function for each stored
-- procedure that a context calls, under the procedure's name. Loading it again keeps the tables and
-- their rows and makes every procedure anew.
-- A write returns the number of rows it wrote, or a negative code that has a row in Errors. A read
-- takes its ids as filters: 0 for all rows, another value for that row; (0, header) for the rows of
-- a header. Codes that a row holds as text (a unit, an item) are joined as text to their master for
-- the display name.

SET client_min_messages = warning;

DO $$
DECLARE f regprocedure;
BEGIN
    FOR f IN SELECT p.oid::regprocedure FROM pg_proc p WHERE p.pronamespace = 'public'::regnamespace AND p.proname LIKE 'sp%' LOOP
        EXECUTE 'DROP FUNCTION ' || f || ' CASCADE';
    END LOOP;
END $$;

CREATE TABLE IF NOT EXISTS Errors (ErrorNo int PRIMARY KEY, ErrorMessage text NOT NULL);
INSERT INTO Errors VALUES (-101, 'Invalid user name or password.') ON CONFLICT DO NOTHING;

CREATE FUNCTION spErrors_GetErrorDesc(pErrorNo int) RETURNS text LANGUAGE sql AS $$
    SELECT ErrorMessage FROM Errors WHERE ErrorNo = pErrorNo $$;

-- Masters
CREATE TABLE IF NOT EXISTS AdminLogin (Admin_Id serial PRIMARY KEY, UserName text NOT NULL UNIQUE, Password text NOT NULL);
INSERT INTO AdminLogin (UserName, Password) VALUES ('admin', 'admin') ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS TypeMaster (Type_ID serial PRIMARY KEY, TypeName text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS MetalMaster (Metal_ID serial PRIMARY KEY, Metal_Name text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS ProductionUnitMaster (ProductionId serial PRIMARY KEY, UnitName text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS StageProcessMaster (StageProcess_ID serial PRIMARY KEY, NameOfProcess text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS GradeMaster (Grade_ID serial PRIMARY KEY, Grade_Name text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS ShiftMaster (Shift_ID serial PRIMARY KEY, ShiftName text, ShiftHours text, IsActive text, UserID text, FinalYear text, Status text);
CREATE TABLE IF NOT EXISTS REJECTIONREASON (RejectionReasionId serial PRIMARY KEY, ReasonName text, IsActive text, Status text, FinalYear text);
CREATE TABLE IF NOT EXISTS MachinTypeMaster (Id serial PRIMARY KEY, MachineType text);
CREATE TABLE IF NOT EXISTS MachinMaster (Id serial PRIMARY KEY, MachinTypeId int, MachinName text);
CREATE TABLE IF NOT EXISTS ItemMaster (Item_Id serial PRIMARY KEY, DesignName text, Type text, MetalType text, Op_Stock text,
    MinimumLevel text, MaxLevel text, MeasurementUnitName text, CastWeight text, FinishedWeight text, DrawingWeight text,
    IsActive text, UserID text, FinalYear text, Status text, CreatedDate timestamp, PatttenOnPlate text, BoxWeight text,
    MetalGrade text, RequiredHardness text, ItemForIRN2 text, MaterialType text, GalvanizeWeight text);
CREATE TABLE IF NOT EXISTS CustomerMaster (CustomerId serial PRIMARY KEY, Name text, MobileNo text, EmailId text, Address text,
    City text, State text, Country text, Pin text, Website text, NameOfContactPerson text, Designation text,
    ContPersonEmailId text, ContPersonMobile text, UserName text, Password text, IsActive text, UserID text, FinalYear text,
    Status text, GSTNo text);
CREATE TABLE IF NOT EXISTS EmployeeMaster (EmployeeId serial PRIMARY KEY, Name text, Address text, Designation text, MobileNo text,
    EmailId text, Password text, IsActive text, UserID text, FinalYear text, Status text, UserName text);
CREATE TABLE IF NOT EXISTS VendorMaster (Vendor_Id serial PRIMARY KEY, NameOfVendor text, Address text, Mobile text, EmailId text,
    Website text, NameOfContactPerson text, Designation text, ContPersonEmailID text, ContPersonMobile text, JobWork text,
    ItemName text, IsActive text, UserId text, FinalYear text, Status text, Pin text, GSTNo text);

-- Disposal entry
CREATE TABLE IF NOT EXISTS DisposalEntry (DisposalId serial PRIMARY KEY, UnitName text, date timestamp, item text, Qty text,
    Weight text, Remarks text, CreatedDate timestamp, IsActive text, UserID text, FinalYear text, Status text);

CREATE FUNCTION Sp_DisposalEntry_AddNew(pUnitName text, pdate timestamp, pitem text, pQty text, pWeight text, pRemarks text,
    pCreatedDate timestamp, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DisposalEntry (UnitName, date, item, Qty, Weight, Remarks, CreatedDate, IsActive, UserID, FinalYear, Status)
        VALUES (pUnitName, pdate, pitem, pQty, pWeight, pRemarks, pCreatedDate, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DisposalEntry_Edit(pDisposalId int, pUnitName text, pdate timestamp, pitem text, pQty text, pWeight text,
    pRemarks text, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DisposalEntry SET UnitName = pUnitName, date = pdate, item = pitem, Qty = pQty, Weight = pWeight,
        Remarks = pRemarks, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear, Status = pStatus
        WHERE DisposalId = pDisposalId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DisposalEntry_GetAll(pDisposalId int)
    RETURNS TABLE (DisposalId int, UnitName text, date timestamp, item text, Qty text, Weight text, Remarks text, CreatedDate timestamp,
        IsActive text, UserID text, FinalYear text, Status text, DesignName text, Uni text) LANGUAGE sql AS $$
    SELECT d.DisposalId, d.UnitName, d.date, d.item, d.Qty, d.Weight, d.Remarks, d.CreatedDate, d.IsActive, d.UserID, d.FinalYear,
        d.Status, i.DesignName, u.UnitName
    FROM DisposalEntry d
    LEFT JOIN ItemMaster i ON i.Item_Id::text = d.item
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = d.UnitName
    WHERE pDisposalId IN (0, d.DisposalId) ORDER BY d.DisposalId $$;

-- Drawing item master
CREATE TABLE IF NOT EXISTS DrawingItemMaster (Id serial PRIMARY KEY, ItemId int, MachinMasterId int, StageProcessId int,
    MachineTime text, ClampintTime text);

CREATE FUNCTION Sp_DrawingItemMaster_AddNew(pItemId int, pMachinMasterId int, pStageProcessId int, pMachineTime text,
    pClampintTime text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DrawingItemMaster (ItemId, MachinMasterId, StageProcessId, MachineTime, ClampintTime)
        VALUES (pItemId, pMachinMasterId, pStageProcessId, pMachineTime, pClampintTime) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DrawingItemMaster_Edit(pId int, pItemId int, pMachinMasterId int, pStageProcessId int, pMachineTime text,
    pClampintTime text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DrawingItemMaster SET ItemId = pItemId, MachinMasterId = pMachinMasterId, StageProcessId = pStageProcessId,
        MachineTime = pMachineTime, ClampintTime = pClampintTime WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DrawingItemMaster_GetAll(pId int)
    RETURNS TABLE (Id int, ItemId int, MachinMasterId int, StageProcessId int, MachineTime text, ClampintTime text,
        DesignName text, MachinName text, NameOfProcess text) LANGUAGE sql AS $$
    SELECT d.Id, d.ItemId, d.MachinMasterId, d.StageProcessId, d.MachineTime, d.ClampintTime, i.DesignName, m.MachinName,
        s.NameOfProcess
    FROM DrawingItemMaster d
    LEFT JOIN ItemMaster i ON i.Item_Id = d.ItemId
    LEFT JOIN MachinMaster m ON m.Id = d.MachinMasterId
    LEFT JOIN StageProcessMaster s ON s.StageProcess_ID = d.StageProcessId
    WHERE pId IN (0, d.Id) ORDER BY d.Id $$;

-- Die master: the die and core types are type master rows, the grade a grade master row; the
-- special tests are stored as the text the context joins them into.
CREATE TABLE IF NOT EXISTS DieMaster (DieMasterId serial PRIMARY KEY, DrawingNo int, DieTypeId int, MetalGradeId int,
    NoOfCavities numeric(18,2), CoreTypeId int, CastingWeight numeric(18,3), NetWeight numeric(18,3), FinishWeight numeric(18,3),
    SurfaceTreatment int, HeatTreatment boolean NOT NULL DEFAULT false, Anodizing boolean NOT NULL DEFAULT false, SpecialTest text,
    IsActive boolean NOT NULL DEFAULT true, CreatedBy int, ModifiedBy int);

CREATE FUNCTION sp_DieMaster_GetAll()
    RETURNS TABLE (DieMasterId int, DieTypeName text, Grade_Name text, NoOfCavities numeric, CoreTypeName text,
        CastingWeight numeric, NetWeight numeric, FinishWeight numeric, SurfaceTreatment int, HeatTreatment boolean,
        Anodizing boolean, SpecialTest text, IsActive boolean) LANGUAGE sql AS $$
    SELECT d.DieMasterId, t.TypeName, g.Grade_Name, COALESCE(d.NoOfCavities, 0), c.TypeName, COALESCE(d.CastingWeight, 0),
        COALESCE(d.NetWeight, 0), COALESCE(d.FinishWeight, 0), COALESCE(d.SurfaceTreatment, 0), d.HeatTreatment, d.Anodizing,
        d.SpecialTest, d.IsActive
    FROM DieMaster d
    LEFT JOIN TypeMaster t ON t.Type_ID = d.DieTypeId
    LEFT JOIN GradeMaster g ON g.Grade_ID = d.MetalGradeId
    LEFT JOIN TypeMaster c ON c.Type_ID = d.CoreTypeId
    ORDER BY d.DieMasterId $$;

CREATE FUNCTION sp_DieMaster_GetOne(pDieMasterId int)
    RETURNS TABLE (DieMasterId int, DrawingNo int, DieTypeId int, MetalGradeId int, NoOfCavities numeric, CoreTypeId int,
        CastingWeight numeric, NetWeight numeric, FinishWeight numeric, SurfaceTreatment int, HeatTreatment boolean,
        Anodizing boolean, SpecialTestString text, IsActive boolean, CreatedBy int, ModifiedBy int) LANGUAGE sql AS $$
    SELECT DieMasterId, DrawingNo, DieTypeId, MetalGradeId, NoOfCavities, CoreTypeId, CastingWeight, NetWeight, FinishWeight,
        SurfaceTreatment, HeatTreatment, Anodizing, SpecialTest, IsActive, CreatedBy, ModifiedBy
    FROM DieMaster WHERE DieMasterId = pDieMasterId $$;

CREATE FUNCTION sp_DieMaster_Insert(pDrawingNo int, pDieTypeId int, pMetalGradeId int, pNoOfCavities numeric, pCoreTypeId int,
    pCastingWeight numeric, pNetWeight numeric, pFinishWeight numeric, pSurfaceTreatment int, pHeatTreatment boolean,
    pAnodizing boolean, pSpecialTest text, pCreatedBy int) RETURNS numeric LANGUAGE sql AS $$
    INSERT INTO DieMaster (DrawingNo, DieTypeId, MetalGradeId, NoOfCavities, CoreTypeId, CastingWeight, NetWeight, FinishWeight,
        SurfaceTreatment, HeatTreatment, Anodizing, SpecialTest, CreatedBy)
    VALUES (pDrawingNo, pDieTypeId, pMetalGradeId, pNoOfCavities, pCoreTypeId, pCastingWeight, pNetWeight, pFinishWeight,
        pSurfaceTreatment, pHeatTreatment, pAnodizing, pSpecialTest, pCreatedBy)
    RETURNING DieMasterId::numeric $$;

CREATE FUNCTION sp_DieMaster_Update(pDieMasterId int, pDrawingNo int, pDieTypeId int, pMetalGradeId int, pNoOfCavities numeric,
    pCoreTypeId int, pCastingWeight numeric, pNetWeight numeric, pFinishWeight numeric, pSurfaceTreatment int,
    pHeatTreatment boolean, pAnodizing boolean, pSpecialTest text, pModifiedBy int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DieMaster SET DrawingNo = pDrawingNo, DieTypeId = pDieTypeId, MetalGradeId = pMetalGradeId,
        NoOfCavities = pNoOfCavities, CoreTypeId = pCoreTypeId, CastingWeight = pCastingWeight, NetWeight = pNetWeight,
        FinishWeight = pFinishWeight, SurfaceTreatment = pSurfaceTreatment, HeatTreatment = pHeatTreatment,
        Anodizing = pAnodizing, SpecialTest = pSpecialTest, ModifiedBy = pModifiedBy
        WHERE DieMasterId = pDieMasterId RETURNING 1)
    SELECT count(*)::int FROM w $$;

-- Admin sign-in: the matching admin's id, or -101 for a wrong user name or password.
CREATE FUNCTION Sp_Admin_Login(pUserName text, pPassword text, OUT ReturnValue int, OUT Admin_Id int) LANGUAGE sql AS $$
    SELECT CASE WHEN a.Admin_Id IS NULL THEN -101 ELSE 1 END, COALESCE(a.Admin_Id, 0)
    FROM (SELECT 1) one LEFT JOIN AdminLogin a ON a.UserName = pUserName AND a.Password = pPassword $$;

CREATE FUNCTION Sp_AdminChangeMaster_Edit(pAdmin_Id int, pPassword text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE AdminLogin SET Password = pPassword WHERE Admin_Id = pAdmin_Id RETURNING 1)
    SELECT count(*)::int FROM w $$;

-- The masters: type, metal, production unit, stage of process, grade, shift, rejection reason, machines.

-- Type master: an empty or null IsActive reads every type, another value the types with that IsActive.
CREATE FUNCTION Sp_TypeMaster_AddNew(pTypeName text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO TypeMaster (TypeName, IsActive, UserID, FinalYear, Status)
        VALUES (pTypeName, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_TypeMaster_Edit(pType_ID int, pTypeName text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE TypeMaster SET TypeName = pTypeName, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus WHERE Type_ID = pType_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_TypeMaster_GetAll(pType_ID int, pIsActive text)
    RETURNS TABLE (Type_ID int, TypeName text, IsActive text, UserID text, FinalYear text, Status text) LANGUAGE sql AS $$
    SELECT t.Type_ID, t.TypeName, t.IsActive, t.UserID, t.FinalYear, t.Status FROM TypeMaster t
    WHERE pType_ID IN (0, t.Type_ID) AND COALESCE(pIsActive, '') IN ('', t.IsActive) ORDER BY t.Type_ID $$;

-- Metal master
CREATE FUNCTION Sp_MetalMaster_AddNew(pMetal_Name text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO MetalMaster (Metal_Name, IsActive, UserID, FinalYear, Status)
        VALUES (pMetal_Name, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MetalMaster_Edit(pMetal_ID int, pMetal_Name text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE MetalMaster SET Metal_Name = pMetal_Name, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus WHERE Metal_ID = pMetal_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MetalMaster_GetAll(pMetal_ID int)
    RETURNS TABLE (Metal_ID int, Metal_Name text, IsActive text, UserID text, FinalYear text, Status text) LANGUAGE sql AS $$
    SELECT t.Metal_ID, t.Metal_Name, t.IsActive, t.UserID, t.FinalYear, t.Status FROM MetalMaster t
    WHERE pMetal_ID IN (0, t.Metal_ID) ORDER BY t.Metal_ID $$;

-- Production unit master
CREATE FUNCTION Sp_ProductionUnitMaster_AddNew(pUnitName text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ProductionUnitMaster (UnitName, IsActive, UserID, FinalYear, Status)
        VALUES (pUnitName, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_UnitMaster_Edit(pProductionId int, pUnitName text, pIsActive text, pUserID text, pFinalYear text,
    pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ProductionUnitMaster SET UnitName = pUnitName, IsActive = pIsActive, UserID = pUserID,
        FinalYear = pFinalYear, Status = pStatus WHERE ProductionId = pProductionId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ProductionUnitMaster_GetAll(pProductionId int)
    RETURNS TABLE (ProductionId int, UnitName text, IsActive text, UserID text, FinalYear text, Status text) LANGUAGE sql AS $$
    SELECT t.ProductionId, t.UnitName, t.IsActive, t.UserID, t.FinalYear, t.Status FROM ProductionUnitMaster t
    WHERE pProductionId IN (0, t.ProductionId) ORDER BY t.ProductionId $$;

-- Stage of process master
CREATE FUNCTION Sp_StageProcessMaster_AddNew(pNameOfProcess text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO StageProcessMaster (NameOfProcess, IsActive, UserID, FinalYear, Status)
        VALUES (pNameOfProcess, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_StageProcessMaster_Edit(pStageProcess_ID int, pNameOfProcess text, pIsActive text, pUserID text,
    pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE StageProcessMaster SET NameOfProcess = pNameOfProcess, IsActive = pIsActive, UserID = pUserID,
        FinalYear = pFinalYear, Status = pStatus WHERE StageProcess_ID = pStageProcess_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_StageProcessMaster_GetAll(pStageProcess_ID int)
    RETURNS TABLE (StageProcess_ID int, NameOfProcess text, IsActive text, UserID text, FinalYear text, Status text)
    LANGUAGE sql AS $$
    SELECT t.StageProcess_ID, t.NameOfProcess, t.IsActive, t.UserID, t.FinalYear, t.Status FROM StageProcessMaster t
    WHERE pStageProcess_ID IN (0, t.StageProcess_ID) ORDER BY t.StageProcess_ID $$;

-- Grade master
CREATE FUNCTION Sp_GradeMaster_AddNew(pGrade_Name text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO GradeMaster (Grade_Name, IsActive, UserID, FinalYear, Status)
        VALUES (pGrade_Name, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_GradeMaster_Edit(pGrade_ID int, pGrade_Name text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE GradeMaster SET Grade_Name = pGrade_Name, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus WHERE Grade_ID = pGrade_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_GradeMaster_GetAll(pGrade_ID int)
    RETURNS TABLE (Grade_ID int, Grade_Name text, IsActive text, UserID text, FinalYear text, Status text) LANGUAGE sql AS $$
    SELECT t.Grade_ID, t.Grade_Name, t.IsActive, t.UserID, t.FinalYear, t.Status FROM GradeMaster t
    WHERE pGrade_ID IN (0, t.Grade_ID) ORDER BY t.Grade_ID $$;

-- Shift master
CREATE FUNCTION Sp_ShiftMaster_AddNew(pShiftName text, pShiftHours text, pIsActive text, pUserID text, pFinalYear text,
    pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ShiftMaster (ShiftName, ShiftHours, IsActive, UserID, FinalYear, Status)
        VALUES (pShiftName, pShiftHours, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ShiftMaster_Edit(pShift_ID int, pShiftName text, pShiftHours text, pIsActive text, pUserID text,
    pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ShiftMaster SET ShiftName = pShiftName, ShiftHours = pShiftHours, IsActive = pIsActive, UserID = pUserID,
        FinalYear = pFinalYear, Status = pStatus WHERE Shift_ID = pShift_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ShiftMaster_GetAll(pShift_ID int)
    RETURNS TABLE (Shift_ID int, ShiftName text, ShiftHours text, IsActive text, UserID text, FinalYear text, Status text)
    LANGUAGE sql AS $$
    SELECT t.Shift_ID, t.ShiftName, t.ShiftHours, t.IsActive, t.UserID, t.FinalYear, t.Status FROM ShiftMaster t
    WHERE pShift_ID IN (0, t.Shift_ID) ORDER BY t.Shift_ID $$;

-- Rejection reason master
CREATE FUNCTION Sp_REJECTIONREASON_AddNew(pReasonName text, pIsActive text, pStatus text, pFinalYear text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO REJECTIONREASON (ReasonName, IsActive, Status, FinalYear)
        VALUES (pReasonName, pIsActive, pStatus, pFinalYear) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_REJECTIONREASON_Edit(pRejectionReasionId int, pReasonName text, pIsActive text, pStatus text,
    pFinalYear text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE REJECTIONREASON SET ReasonName = pReasonName, IsActive = pIsActive, Status = pStatus,
        FinalYear = pFinalYear WHERE RejectionReasionId = pRejectionReasionId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_REJECTIONREASON_GetAll(pRejectionReasionId int)
    RETURNS TABLE (RejectionReasionId int, ReasonName text, IsActive text, Status text, FinalYear text) LANGUAGE sql AS $$
    SELECT t.RejectionReasionId, t.ReasonName, t.IsActive, t.Status, t.FinalYear FROM REJECTIONREASON t
    WHERE pRejectionReasionId IN (0, t.RejectionReasionId) ORDER BY t.RejectionReasionId $$;

-- Machine type master
CREATE FUNCTION Sp_MachinTypeMaster_AddNew(pMachineType text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO MachinTypeMaster (MachineType) VALUES (pMachineType) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MachinTypeMaster_Edit(pId int, pMachineType text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE MachinTypeMaster SET MachineType = pMachineType WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MachinTypeMaster_GetAll(pId int) RETURNS TABLE (Id int, MachineType text) LANGUAGE sql AS $$
    SELECT t.Id, t.MachineType FROM MachinTypeMaster t WHERE pId IN (0, t.Id) ORDER BY t.Id $$;

-- Machine master
CREATE FUNCTION Sp_MachinMaster_AddNew(pMachinTypeId int, pMachinName text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO MachinMaster (MachinTypeId, MachinName) VALUES (pMachinTypeId, pMachinName) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MachinMaster_Edit(pId int, pMachinTypeId int, pMachinName text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE MachinMaster SET MachinTypeId = pMachinTypeId, MachinName = pMachinName WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MachinMaster_GetAll(pId int) RETURNS TABLE (Id int, MachinTypeId int, MachinName text) LANGUAGE sql AS $$
    SELECT t.Id, COALESCE(t.MachinTypeId, 0), t.MachinName FROM MachinMaster t WHERE pId IN (0, t.Id) ORDER BY t.Id $$;

-- The item, customer, employee and vendor masters, item details, vendor items, user rights.

-- Item master: Type, MetalType, MetalGrade hold type, metal, grade codes as text; an empty or null IsActive reads every item.
CREATE FUNCTION Sp_ItemMaster_AddNew(pDesignName text, pType text, pMetalType text, pOp_Stock text, pMinimumLevel text,
    pMaxLevel text, pMeasurementUnitName text, pCastWeight text, pFinishedWeight text, pDrawingWeight text, pIsActive text,
    pUserID text, pFinalYear text, pStatus text, pCreatedDate timestamp, pPatttenOnPlate text, pBoxWeight text, pMetalGrade text,
    pRequiredHardness text, pItemForIRN2 text, pMaterialType text, pGalvanizeWeight text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ItemMaster (DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel, MeasurementUnitName,
        CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight,
        MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight)
        VALUES (pDesignName, pType, pMetalType, pOp_Stock, pMinimumLevel, pMaxLevel, pMeasurementUnitName, pCastWeight,
        pFinishedWeight, pDrawingWeight, pIsActive, pUserID, pFinalYear, pStatus, pCreatedDate, pPatttenOnPlate, pBoxWeight,
        pMetalGrade, pRequiredHardness, pItemForIRN2, pMaterialType, pGalvanizeWeight) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ItemMaster_Edit(pItem_Id int, pDesignName text, pType text, pMetalType text, pOp_Stock text,
    pMinimumLevel text, pMaxLevel text, pMeasurementUnitName text, pCastWeight text, pFinishedWeight text, pDrawingWeight text,
    pIsActive text, pUserID text, pFinalYear text, pStatus text, pCreatedDate timestamp, pPatttenOnPlate text, pBoxWeight text,
    pMetalGrade text, pRequiredHardness text, pItemForIRN2 text, pMaterialType text, pGalvanizeWeight text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE ItemMaster SET DesignName = pDesignName, Type = pType, MetalType = pMetalType, Op_Stock = pOp_Stock,
        MinimumLevel = pMinimumLevel, MaxLevel = pMaxLevel, MeasurementUnitName = pMeasurementUnitName, CastWeight = pCastWeight,
        FinishedWeight = pFinishedWeight, DrawingWeight = pDrawingWeight, IsActive = pIsActive, UserID = pUserID,
        FinalYear = pFinalYear, Status = pStatus, CreatedDate = pCreatedDate, PatttenOnPlate = pPatttenOnPlate,
        BoxWeight = pBoxWeight, MetalGrade = pMetalGrade, RequiredHardness = pRequiredHardness, ItemForIRN2 = pItemForIRN2,
        MaterialType = pMaterialType, GalvanizeWeight = pGalvanizeWeight WHERE Item_Id = pItem_Id RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ItemMaster_GetAll(pItem_Id int, pIsActive text)
    RETURNS TABLE (Item_Id int, DesignName text, Type text, MetalType text, Op_Stock text, MinimumLevel text, MaxLevel text,
        MeasurementUnitName text, CastWeight text, FinishedWeight text, DrawingWeight text, IsActive text, UserID text,
        FinalYear text, Status text, TypeName text, Metal_Name text, CreatedDate timestamp, PatttenOnPlate text, BoxWeight text,
        MetalGrade text, RequiredHardness text, ItemForIRN2 text, MaterialType text, Grade_Name text, GalvanizeWeight text)
    LANGUAGE sql AS $$
    SELECT i.Item_Id, i.DesignName, i.Type, i.MetalType, i.Op_Stock, i.MinimumLevel, i.MaxLevel, i.MeasurementUnitName,
        i.CastWeight, i.FinishedWeight, i.DrawingWeight, i.IsActive, i.UserID, i.FinalYear, i.Status, t.TypeName, m.Metal_Name,
        i.CreatedDate, i.PatttenOnPlate, i.BoxWeight, i.MetalGrade, i.RequiredHardness, i.ItemForIRN2, i.MaterialType,
        g.Grade_Name, i.GalvanizeWeight
    FROM ItemMaster i
    LEFT JOIN TypeMaster t ON t.Type_ID::text = i.Type
    LEFT JOIN MetalMaster m ON m.Metal_ID::text = i.MetalType
    LEFT JOIN GradeMaster g ON g.Grade_ID::text = i.MetalGrade
    WHERE pItem_Id IN (0, i.Item_Id) AND COALESCE(pIsActive, '') IN ('', i.IsActive) ORDER BY i.Item_Id $$;

-- Customer master and item details: a detail row's Item holds an item code, its UserName the customer's mobile number;
-- MAXOrder is the highest customer id, MAXMobileNo the number of customers holding the row's mobile number.
CREATE TABLE IF NOT EXISTS ItemDetail (ItemDetail_ID serial PRIMARY KEY, Item text, UserName text);

CREATE FUNCTION Sp_CustomerMaster_AddNew(pName text, pMobileNo text, pEmailId text, pAddress text, pCity text, pState text,
    pCountry text, pPin text, pWebsite text, pNameOfContactPerson text, pDesignation text, pContPersonEmailId text,
    pContPersonMobile text, pUserName text, pPassword text, pIsActive text, pUserID text, pFinalYear text, pStatus text,
    pGSTNo text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO CustomerMaster (Name, MobileNo, EmailId, Address, City, State, Country, Pin, Website,
        NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile, UserName, Password, IsActive, UserID, FinalYear,
        Status, GSTNo)
        VALUES (pName, pMobileNo, pEmailId, pAddress, pCity, pState, pCountry, pPin, pWebsite, pNameOfContactPerson, pDesignation,
        pContPersonEmailId, pContPersonMobile, pUserName, pPassword, pIsActive, pUserID, pFinalYear, pStatus, pGSTNo) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CustomerMaster_Edit(pCustomerId int, pName text, pMobileNo text, pEmailId text, pAddress text, pCity text,
    pState text, pCountry text, pPin text, pWebsite text, pNameOfContactPerson text, pDesignation text,
    pContPersonEmailId text, pContPersonMobile text, pUserName text, pPassword text, pIsActive text, pUserID text,
    pFinalYear text, pStatus text, pGSTNo text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE CustomerMaster SET Name = pName, MobileNo = pMobileNo, EmailId = pEmailId, Address = pAddress,
        City = pCity, State = pState, Country = pCountry, Pin = pPin, Website = pWebsite,
        NameOfContactPerson = pNameOfContactPerson, Designation = pDesignation, ContPersonEmailId = pContPersonEmailId,
        ContPersonMobile = pContPersonMobile, UserName = pUserName, Password = pPassword, IsActive = pIsActive,
        UserID = pUserID, FinalYear = pFinalYear, Status = pStatus, GSTNo = pGSTNo WHERE CustomerId = pCustomerId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_CustomerMaster_GetAll(pCustomerId int)
    RETURNS TABLE (CustomerId int, Name text, MobileNo text, EmailId text, Address text, City text, State text, Country text,
        Pin text, Website text, NameOfContactPerson text, Designation text, ContPersonEmailId text, ContPersonMobile text,
        UserName text, Password text, IsActive text, UserID text, FinalYear text, Status text, GSTNo text, MAXOrder int,
        MAXMobileNo int) LANGUAGE sql AS $$
    SELECT c.CustomerId, c.Name, c.MobileNo, c.EmailId, c.Address, c.City, c.State, c.Country, c.Pin, c.Website,
        c.NameOfContactPerson, c.Designation, c.ContPersonEmailId, c.ContPersonMobile, c.UserName, c.Password, c.IsActive,
        c.UserID, c.FinalYear, c.Status, c.GSTNo, (SELECT max(x.CustomerId) FROM CustomerMaster x),
        (SELECT count(*)::int FROM CustomerMaster x WHERE x.MobileNo = c.MobileNo)
    FROM CustomerMaster c WHERE pCustomerId IN (0, c.CustomerId) ORDER BY c.CustomerId $$;

CREATE FUNCTION Sp_Item_GetAll(pMobileNo text)
    RETURNS TABLE (CustomerId int, Name text, MobileNo text, EmailId text, Address text, City text, State text, Country text,
        Pin text, Website text, NameOfContactPerson text, Designation text, ContPersonEmailId text, ContPersonMobile text,
        UserName text, Password text, IsActive text, UserID text, FinalYear text, Status text, GSTNo text, MAXOrder int,
        MAXMobileNo int) LANGUAGE sql AS $$
    SELECT * FROM Sp_CustomerMaster_GetAll(0) c WHERE c.MobileNo = pMobileNo $$;

CREATE FUNCTION Sp_ItemMasterDetail_AddNew(pItem text, pUserName text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO ItemDetail (Item, UserName) VALUES (pItem, pUserName) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_ItemDetail_GetAll(pItemDetail_ID int)
    RETURNS TABLE (ItemDetail_ID int, Item text, UserName text, DesignName text, Item_Id int) LANGUAGE sql AS $$
    SELECT d.ItemDetail_ID, d.Item, d.UserName, i.DesignName, COALESCE(i.Item_Id, 0)
    FROM ItemDetail d LEFT JOIN ItemMaster i ON i.Item_Id::text = d.Item
    WHERE pItemDetail_ID IN (0, d.ItemDetail_ID) ORDER BY d.ItemDetail_ID $$;

CREATE FUNCTION Sp_Item_GetAllDetail(pMobileNo text)
    RETURNS TABLE (ItemDetail_ID int, Item text, UserName text, DesignName text, Item_Id int) LANGUAGE sql AS $$
    SELECT * FROM Sp_ItemDetail_GetAll(0) d WHERE d.UserName = pMobileNo $$;

-- Employee master and employee sign-in: the matching employee's id, or -101 for a wrong user name or password.
CREATE FUNCTION Sp_EmployeeMaster_AddNew(pName text, pAddress text, pDesignation text, pMobileNo text, pEmailId text,
    pPassword text, pIsActive text, pUserID text, pFinalYear text, pStatus text, pUserName text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO EmployeeMaster (Name, Address, Designation, MobileNo, EmailId, Password, IsActive, UserID, FinalYear,
        Status, UserName)
        VALUES (pName, pAddress, pDesignation, pMobileNo, pEmailId, pPassword, pIsActive, pUserID, pFinalYear, pStatus, pUserName)
        RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_EmployeeMaster_Edit(pEmployeeId int, pName text, pAddress text, pDesignation text, pMobileNo text,
    pEmailId text, pPassword text, pIsActive text, pUserID text, pFinalYear text, pStatus text, pUserName text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE EmployeeMaster SET Name = pName, Address = pAddress, Designation = pDesignation, MobileNo = pMobileNo,
        EmailId = pEmailId, Password = pPassword, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus, UserName = pUserName WHERE EmployeeId = pEmployeeId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_EmployeeMaster_GetAll(pEmployeeId int)
    RETURNS TABLE (EmployeeId int, Name text, Address text, Designation text, MobileNo text, EmailId text, Password text,
        IsActive text, UserID text, FinalYear text, Status text, UserName text) LANGUAGE sql AS $$
    SELECT e.EmployeeId, e.Name, e.Address, e.Designation, e.MobileNo, e.EmailId, e.Password, e.IsActive, e.UserID,
        e.FinalYear, e.Status, e.UserName
    FROM EmployeeMaster e WHERE pEmployeeId IN (0, e.EmployeeId) ORDER BY e.EmployeeId $$;

CREATE FUNCTION Sp_EmployeeMaster_Login(pUserName text, pPassword text, OUT ReturnValue int, OUT EmployeeId int)
    LANGUAGE sql AS $$
    SELECT CASE WHEN min(e.EmployeeId) IS NULL THEN -101 ELSE 1 END, COALESCE(min(e.EmployeeId), 0)
    FROM EmployeeMaster e WHERE e.UserName = pUserName AND e.Password = pPassword $$;

CREATE FUNCTION Sp_EmployeeMasterChangePassword_Edit(pEmployeeId int, pPassword text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE EmployeeMaster SET Password = pPassword WHERE EmployeeId = pEmployeeId RETURNING 1)
    SELECT count(*)::int FROM w $$;

-- Vendor master and vendor items: an item row's Item holds an item code, its MobileNo the vendor's mobile number.
CREATE TABLE IF NOT EXISTS VendorMasterItem (VendorItemDetail_ID serial PRIMARY KEY, Item text, MobileNo text);

CREATE FUNCTION Sp_VendorMaster_AddNew(pNameOfVendor text, pAddress text, pMobile text, pEmailId text, pWebsite text,
    pNameOfContactPerson text, pDesignation text, pContPersonEmailID text, pContPersonMobile text, pJobWork text,
    pItemName text, pIsActive text, pUserId text, pFinalYear text, pStatus text, pPin text, pGSTNo text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO VendorMaster (NameOfVendor, Address, Mobile, EmailId, Website, NameOfContactPerson, Designation,
        ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive, UserId, FinalYear, Status, Pin, GSTNo)
        VALUES (pNameOfVendor, pAddress, pMobile, pEmailId, pWebsite, pNameOfContactPerson, pDesignation, pContPersonEmailID,
        pContPersonMobile, pJobWork, pItemName, pIsActive, pUserId, pFinalYear, pStatus, pPin, pGSTNo) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_VendorMaster_Edit(pVendor_Id int, pNameOfVendor text, pAddress text, pMobile text, pEmailId text,
    pWebsite text, pNameOfContactPerson text, pDesignation text, pContPersonEmailID text, pContPersonMobile text,
    pJobWork text, pItemName text, pIsActive text, pUserId text, pFinalYear text, pStatus text, pPin text, pGSTNo text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE VendorMaster SET NameOfVendor = pNameOfVendor, Address = pAddress, Mobile = pMobile, EmailId = pEmailId,
        Website = pWebsite, NameOfContactPerson = pNameOfContactPerson, Designation = pDesignation,
        ContPersonEmailID = pContPersonEmailID, ContPersonMobile = pContPersonMobile, JobWork = pJobWork, ItemName = pItemName,
        IsActive = pIsActive, UserId = pUserId, FinalYear = pFinalYear, Status = pStatus, Pin = pPin, GSTNo = pGSTNo
        WHERE Vendor_Id = pVendor_Id RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_VendorMaster_GetAll(pVendor_Id int)
    RETURNS TABLE (Vendor_Id int, NameOfVendor text, Address text, Mobile text, EmailId text, Website text,
        NameOfContactPerson text, Designation text, ContPersonEmailID text, ContPersonMobile text, JobWork text, ItemName text,
        IsActive text, UserId text, FinalYear text, Status text, Pin text, GSTNo text) LANGUAGE sql AS $$
    SELECT v.Vendor_Id, v.NameOfVendor, v.Address, v.Mobile, v.EmailId, v.Website, v.NameOfContactPerson, v.Designation,
        v.ContPersonEmailID, v.ContPersonMobile, v.JobWork, v.ItemName, v.IsActive, v.UserId, v.FinalYear, v.Status, v.Pin,
        v.GSTNo
    FROM VendorMaster v WHERE pVendor_Id IN (0, v.Vendor_Id) ORDER BY v.Vendor_Id $$;

CREATE FUNCTION Sp_VendorMasterItem_AddNew(pItem text, pMobileNo text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO VendorMasterItem (Item, MobileNo) VALUES (pItem, pMobileNo) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_VendorMasterItem_GetAll(pVendorItemDetail_ID int)
    RETURNS TABLE (VendorItemDetail_ID int, Item text, MobileNo text, DesignName text) LANGUAGE sql AS $$
    SELECT v.VendorItemDetail_ID, v.Item, v.MobileNo, i.DesignName
    FROM VendorMasterItem v LEFT JOIN ItemMaster i ON i.Item_Id::text = v.Item
    WHERE pVendorItemDetail_ID IN (0, v.VendorItemDetail_ID) ORDER BY v.VendorItemDetail_ID $$;


-- User rights: one text flag a screen or report for an employee, shown with the employee's user name.
CREATE TABLE IF NOT EXISTS UserRight (Id serial PRIMARY KEY, EmployId int, ItemTypeMaster text, MetalMaster text,
    MetalGradeMaster text, ShiftMaster text, ProductionUnitMaster text, StageProcessMaster text, RejectionReasonMaster text,
    ItemMaster text, CustomerMaster text, EmployeeMaster text, VendorMaster text, ChangePassword text, HeatTreatment text,
    DailyFoundryProduction text, MeltingPlanning text, MaterialPurchaseInward text, OrderIRNForProductionPlaning text,
    OtherMetalIssue text, FuranceLogSheet text, CastingHardness text, RejectionEntry text, DisposalEntry text,
    DespatchEntry text, IRNforProductionPlaning text, IRNeightCastingHardness text, IRNoneFurnaceLogSheet text,
    IRNtwoFurnaceLogSheet text, IRNsixPageone text, IRNsixPagetwo text, IRNnineRejectionEntry text, DailyProductionSummary text,
    materialIssue text, IrnsevenDailyItemSummary text, CastingMonth text, DespatchReport text, MonthStocktotalUnit text);
CREATE OR REPLACE VIEW UserRightList AS SELECT r.*, e.UserName FROM UserRight r
    LEFT JOIN EmployeeMaster e ON e.EmployeeId = r.EmployId;

CREATE FUNCTION Sp_Userreight_AddNew(pEmployId int, pItemTypeMaster text, pMetalMaster text, pMetalGradeMaster text,
    pShiftMaster text, pProductionUnitMaster text, pStageProcessMaster text, pRejectionReasonMaster text, pItemMaster text,
    pCustomerMaster text, pEmployeeMaster text, pVendorMaster text, pChangePassword text, pHeatTreatment text,
    pDailyFoundryProduction text, pMeltingPlanning text, pMaterialPurchaseInward text, pOrderIRNForProductionPlaning text,
    pOtherMetalIssue text, pFuranceLogSheet text, pCastingHardness text, pRejectionEntry text, pDisposalEntry text,
    pDespatchEntry text, pIRNforProductionPlaning text, pIRNeightCastingHardness text, pIRNoneFurnaceLogSheet text,
    pIRNtwoFurnaceLogSheet text, pIRNsixPageone text, pIRNsixPagetwo text, pIRNnineRejectionEntry text,
    pDailyProductionSummary text, pmaterialIssue text, pIrnsevenDailyItemSummary text, pCastingMonth text, pDespatchReport text,
    pMonthStocktotalUnit text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO UserRight (EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster, ShiftMaster,
        ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster, ItemMaster, CustomerMaster, EmployeeMaster,
        VendorMaster, ChangePassword, HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward,
        OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness, RejectionEntry, DisposalEntry,
        DespatchEntry, IRNforProductionPlaning, IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet,
        IRNsixPageone, IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary,
        CastingMonth, DespatchReport, MonthStocktotalUnit)
        VALUES (pEmployId, pItemTypeMaster, pMetalMaster, pMetalGradeMaster, pShiftMaster, pProductionUnitMaster,
        pStageProcessMaster, pRejectionReasonMaster, pItemMaster, pCustomerMaster, pEmployeeMaster, pVendorMaster,
        pChangePassword, pHeatTreatment, pDailyFoundryProduction, pMeltingPlanning, pMaterialPurchaseInward,
        pOrderIRNForProductionPlaning, pOtherMetalIssue, pFuranceLogSheet, pCastingHardness, pRejectionEntry, pDisposalEntry,
        pDespatchEntry, pIRNforProductionPlaning, pIRNeightCastingHardness, pIRNoneFurnaceLogSheet, pIRNtwoFurnaceLogSheet,
        pIRNsixPageone, pIRNsixPagetwo, pIRNnineRejectionEntry, pDailyProductionSummary, pmaterialIssue,
        pIrnsevenDailyItemSummary, pCastingMonth, pDespatchReport, pMonthStocktotalUnit) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_Userreight_EditNew(pId int, pEmployId int, pItemTypeMaster text, pMetalMaster text, pMetalGradeMaster text,
    pShiftMaster text, pProductionUnitMaster text, pStageProcessMaster text, pRejectionReasonMaster text, pItemMaster text,
    pCustomerMaster text, pEmployeeMaster text, pVendorMaster text, pChangePassword text, pHeatTreatment text,
    pDailyFoundryProduction text, pMeltingPlanning text, pMaterialPurchaseInward text, pOrderIRNForProductionPlaning text,
    pOtherMetalIssue text, pFuranceLogSheet text, pCastingHardness text, pRejectionEntry text, pDisposalEntry text,
    pDespatchEntry text, pIRNforProductionPlaning text, pIRNeightCastingHardness text, pIRNoneFurnaceLogSheet text,
    pIRNtwoFurnaceLogSheet text, pIRNsixPageone text, pIRNsixPagetwo text, pIRNnineRejectionEntry text,
    pDailyProductionSummary text, pmaterialIssue text, pIrnsevenDailyItemSummary text, pCastingMonth text, pDespatchReport text,
    pMonthStocktotalUnit text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE UserRight SET EmployId = pEmployId, ItemTypeMaster = pItemTypeMaster, MetalMaster = pMetalMaster,
        MetalGradeMaster = pMetalGradeMaster, ShiftMaster = pShiftMaster, ProductionUnitMaster = pProductionUnitMaster,
        StageProcessMaster = pStageProcessMaster, RejectionReasonMaster = pRejectionReasonMaster, ItemMaster = pItemMaster,
        CustomerMaster = pCustomerMaster, EmployeeMaster = pEmployeeMaster, VendorMaster = pVendorMaster,
        ChangePassword = pChangePassword, HeatTreatment = pHeatTreatment, DailyFoundryProduction = pDailyFoundryProduction,
        MeltingPlanning = pMeltingPlanning, MaterialPurchaseInward = pMaterialPurchaseInward,
        OrderIRNForProductionPlaning = pOrderIRNForProductionPlaning, OtherMetalIssue = pOtherMetalIssue,
        FuranceLogSheet = pFuranceLogSheet, CastingHardness = pCastingHardness, RejectionEntry = pRejectionEntry,
        DisposalEntry = pDisposalEntry, DespatchEntry = pDespatchEntry, IRNforProductionPlaning = pIRNforProductionPlaning,
        IRNeightCastingHardness = pIRNeightCastingHardness, IRNoneFurnaceLogSheet = pIRNoneFurnaceLogSheet,
        IRNtwoFurnaceLogSheet = pIRNtwoFurnaceLogSheet, IRNsixPageone = pIRNsixPageone, IRNsixPagetwo = pIRNsixPagetwo,
        IRNnineRejectionEntry = pIRNnineRejectionEntry, DailyProductionSummary = pDailyProductionSummary,
        materialIssue = pmaterialIssue, IrnsevenDailyItemSummary = pIrnsevenDailyItemSummary, CastingMonth = pCastingMonth,
        DespatchReport = pDespatchReport, MonthStocktotalUnit = pMonthStocktotalUnit
        WHERE Id = pId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_UserRight_GetAll(pEmployId int) RETURNS SETOF UserRightList LANGUAGE sql AS $$
    SELECT * FROM UserRightList WHERE pEmployId IN (0, EmployId) ORDER BY Id $$;

CREATE FUNCTION Sp_UserRight_GetAlluser(pId int) RETURNS SETOF UserRightList LANGUAGE sql AS $$
    SELECT * FROM UserRightList WHERE pId IN (0, Id) ORDER BY Id $$;

-- Order master: the customer is a customer master row, held as text; orders are read by their LORVENEX number ('' or null for all).
CREATE TABLE IF NOT EXISTS OrderMaster (Order_Id serial PRIMARY KEY, CustomerName text, MobileNo text, EmailId text, EmailId2 text,
    NameOfProcess text, Unit text, Shift text, PaningFromDate timestamp, PaningToDate timestamp, LORVENEXNo text, CustomerOrderNo text,
    Remark text, UserId text, Status text, FinalYear text, Active text, CreatedDate timestamp NOT NULL DEFAULT localtimestamp(0));

CREATE FUNCTION Sp_OrderMaster_AddNew(pCustomerName text, pMobileNo text, pEmailId text, pEmailId2 text, pNameOfProcess text, pUnit text,
    pShift text, pPaningFromDate timestamp, pPaningToDate timestamp, pLORVENEXNo text, pCustomerOrderNo text, pRemark text, pUserId text,
    pStatus text, pFinalYear text, pActive text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO OrderMaster (CustomerName, MobileNo, EmailId, EmailId2, NameOfProcess, Unit, Shift, PaningFromDate,
        PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, UserId, Status, FinalYear, Active)
        VALUES (pCustomerName, pMobileNo, pEmailId, pEmailId2, pNameOfProcess, pUnit, pShift, pPaningFromDate, pPaningToDate,
        pLORVENEXNo, pCustomerOrderNo, pRemark, pUserId, pStatus, pFinalYear, pActive) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OrderMaster_Edit(pOrder_Id int, pCustomerName text, pMobileNo text, pEmailId text, pEmailId2 text, pNameOfProcess text,
    pUnit text, pShift text, pPaningFromDate timestamp, pPaningToDate timestamp, pLORVENEXNo text, pCustomerOrderNo text, pRemark text,
    pUserId text, pStatus text, pFinalYear text, pActive text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE OrderMaster SET CustomerName = pCustomerName, MobileNo = pMobileNo, EmailId = pEmailId, EmailId2 = pEmailId2,
        NameOfProcess = pNameOfProcess, Unit = pUnit, Shift = pShift, PaningFromDate = pPaningFromDate, PaningToDate = pPaningToDate,
        LORVENEXNo = pLORVENEXNo, CustomerOrderNo = pCustomerOrderNo, Remark = pRemark, UserId = pUserId, Status = pStatus,
        FinalYear = pFinalYear, Active = pActive WHERE Order_Id = pOrder_Id RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OrderMaster_GetAll(pLORVENEXNo text)
    RETURNS TABLE (Order_Id int, CustomerName text, MobileNo text, EmailId text, EmailId2 text, NameOfProcess text, Unit text, Shift text,
        PaningFromDate timestamp, PaningToDate timestamp, LORVENEXNo text, CustomerOrderNo text, Remark text, UserId text, Status text,
        FinalYear text, Active text, CreatedDate timestamp, Name text) LANGUAGE sql AS $$
    SELECT o.Order_Id, o.CustomerName, o.MobileNo, o.EmailId, o.EmailId2, o.NameOfProcess, o.Unit, o.Shift, o.PaningFromDate,
        o.PaningToDate, o.LORVENEXNo, o.CustomerOrderNo, o.Remark, o.UserId, o.Status, o.FinalYear, o.Active, o.CreatedDate, c.Name
    FROM OrderMaster o
    LEFT JOIN CustomerMaster c ON c.CustomerId::text = o.CustomerName
    WHERE COALESCE(pLORVENEXNo, '') IN ('', o.LORVENEXNo) ORDER BY o.Order_Id $$;

-- Order item master: the lines of an order, matched by its LORVENEX number; the item is an item master row, held as text.
CREATE TABLE IF NOT EXISTS OrderItemMaster (Item_ID serial PRIMARY KEY, LORVENEXNo text, Item text, Spacification text, CastWeight text,
    FinishedWeight text, OrderQty text, StockOnFloor text, BalanceForProduction text, NoofPattenrnsforplate text, NoOfBoxNeeded text,
    BoxPerin150KG text, NoOfBoxPerShift text, NoOfShiftForTotalOrder text, TotalNoOfShift12hours text, BoxWeight text,
    TotalOredWeight text, MetalGrade text, Column1 text);

CREATE FUNCTION Sp_OrderItemMaster_AddNew(pLORVENEXNo text, pItem text, pSpacification text, pCastWeight text, pFinishedWeight text,
    pOrderQty text, pStockOnFloor text, pBalanceForProduction text, pNoofPattenrnsforplate text, pNoOfBoxNeeded text, pBoxPerin150KG text,
    pNoOfBoxPerShift text, pNoOfShiftForTotalOrder text, pTotalNoOfShift12hours text, pBoxWeight text, pTotalOredWeight text,
    pMetalGrade text, pColumn1 text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO OrderItemMaster (LORVENEXNo, Item, Spacification, CastWeight, FinishedWeight, OrderQty, StockOnFloor,
        BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded, BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder,
        TotalNoOfShift12hours, BoxWeight, TotalOredWeight, MetalGrade, Column1)
        VALUES (pLORVENEXNo, pItem, pSpacification, pCastWeight, pFinishedWeight, pOrderQty, pStockOnFloor, pBalanceForProduction,
        pNoofPattenrnsforplate, pNoOfBoxNeeded, pBoxPerin150KG, pNoOfBoxPerShift, pNoOfShiftForTotalOrder, pTotalNoOfShift12hours,
        pBoxWeight, pTotalOredWeight, pMetalGrade, pColumn1) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OrderItemMaster_Edit(pItem_ID int, pLORVENEXNo text, pItem text, pSpacification text, pCastWeight text,
    pFinishedWeight text, pOrderQty text, pStockOnFloor text, pBalanceForProduction text, pNoofPattenrnsforplate text,
    pNoOfBoxNeeded text, pBoxPerin150KG text, pNoOfBoxPerShift text, pNoOfShiftForTotalOrder text, pTotalNoOfShift12hours text,
    pBoxWeight text, pTotalOredWeight text, pMetalGrade text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE OrderItemMaster SET LORVENEXNo = pLORVENEXNo, Item = pItem, Spacification = pSpacification,
        CastWeight = pCastWeight, FinishedWeight = pFinishedWeight, OrderQty = pOrderQty, StockOnFloor = pStockOnFloor,
        BalanceForProduction = pBalanceForProduction, NoofPattenrnsforplate = pNoofPattenrnsforplate, NoOfBoxNeeded = pNoOfBoxNeeded,
        BoxPerin150KG = pBoxPerin150KG, NoOfBoxPerShift = pNoOfBoxPerShift, NoOfShiftForTotalOrder = pNoOfShiftForTotalOrder,
        TotalNoOfShift12hours = pTotalNoOfShift12hours, BoxWeight = pBoxWeight, TotalOredWeight = pTotalOredWeight,
        MetalGrade = pMetalGrade WHERE Item_ID = pItem_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OrderItemMaster_GetAll(pItem_ID int, pLORVENEXNo text)
    RETURNS TABLE (Item_ID int, LORVENEXNo text, Item text, Spacification text, CastWeight text, FinishedWeight text, OrderQty text,
        StockOnFloor text, BalanceForProduction text, NoofPattenrnsforplate text, NoOfBoxNeeded text, BoxPerin150KG text,
        NoOfBoxPerShift text, NoOfShiftForTotalOrder text, TotalNoOfShift12hours text, BoxWeight text, TotalOredWeight text,
        MetalGrade text, DesignName text, Column1 text) LANGUAGE sql AS $$
    SELECT o.Item_ID, o.LORVENEXNo, o.Item, o.Spacification, o.CastWeight, o.FinishedWeight, o.OrderQty, o.StockOnFloor,
        o.BalanceForProduction, o.NoofPattenrnsforplate, o.NoOfBoxNeeded, o.BoxPerin150KG, o.NoOfBoxPerShift, o.NoOfShiftForTotalOrder,
        o.TotalNoOfShift12hours, o.BoxWeight, o.TotalOredWeight, o.MetalGrade, i.DesignName, o.Column1
    FROM OrderItemMaster o
    LEFT JOIN ItemMaster i ON i.Item_Id::text = o.Item
    WHERE pItem_ID IN (0, o.Item_ID) AND COALESCE(pLORVENEXNo, '') IN ('', o.LORVENEXNo) ORDER BY o.Item_ID $$;

-- Material purchase inward: vendor, unit and item are master rows, held as text.
CREATE TABLE IF NOT EXISTS MaterailPurchaseInward (MaterialPurchaseInword_ID serial PRIMARY KEY, Date timestamp, VendorName text,
    UnitName text, Item text, Qty text, Rate text, Amount text, Remarks text, IsActive text, UserID text, FinalYear text, Status text);

CREATE FUNCTION Sp_MaterailPurchaseInward_AddNew(pDate timestamp, pVendorName text, pUnitName text, pItem text, pQty text, pRate text,
    pAmount text, pRemarks text, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO MaterailPurchaseInward (Date, VendorName, UnitName, Item, Qty, Rate, Amount, Remarks, IsActive, UserID,
        FinalYear, Status) VALUES (pDate, pVendorName, pUnitName, pItem, pQty, pRate, pAmount, pRemarks, pIsActive, pUserID, pFinalYear,
        pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MaterailPurchaseInward_Edit(pMaterialPurchaseInword_ID int, pDate timestamp, pVendorName text, pUnitName text,
    pItem text, pQty text, pRate text, pAmount text, pRemarks text, pIsActive text, pUserID text, pFinalYear text, pStatus text)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE MaterailPurchaseInward SET Date = pDate, VendorName = pVendorName, UnitName = pUnitName, Item = pItem, Qty = pQty,
        Rate = pRate, Amount = pAmount, Remarks = pRemarks, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus WHERE MaterialPurchaseInword_ID = pMaterialPurchaseInword_ID RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_MaterailPurchaseInward_GetAll(pMaterialPurchaseInword_ID int)
    RETURNS TABLE (MaterialPurchaseInword_ID int, Date timestamp, VendorName text, UnitName text, Item text, Qty text, Rate text,
        Amount text, Remarks text, IsActive text, UserID text, FinalYear text, Status text, DesignName text, UName text,
        NameOfVendor text) LANGUAGE sql AS $$
    SELECT m.MaterialPurchaseInword_ID, m.Date, m.VendorName, m.UnitName, m.Item, m.Qty, m.Rate, m.Amount, m.Remarks, m.IsActive,
        m.UserID, m.FinalYear, m.Status, i.DesignName, u.UnitName, v.NameOfVendor
    FROM MaterailPurchaseInward m
    LEFT JOIN ItemMaster i ON i.Item_Id::text = m.Item
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = m.UnitName
    LEFT JOIN VendorMaster v ON v.Vendor_Id::text = m.VendorName
    WHERE pMaterialPurchaseInword_ID IN (0, m.MaterialPurchaseInword_ID) ORDER BY m.MaterialPurchaseInword_ID $$;

-- Other metal issue: process, unit and item are master rows, held as text.
CREATE TABLE IF NOT EXISTS OtherMetalIssue (MetalIssueId serial PRIMARY KEY, date timestamp, NameOfProcess text, UnitName text,
    Item text, Qty text, Remarks text, IsActive text, UserID text, FinalYear text, Status text);

CREATE FUNCTION Sp_OtherMetalIssue_AddNew(pdate timestamp, pNameOfProcess text, pUnitName text, pItem text, pQty text, pRemarks text,
    pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO OtherMetalIssue (date, NameOfProcess, UnitName, Item, Qty, Remarks, IsActive, UserID, FinalYear, Status)
        VALUES (pdate, pNameOfProcess, pUnitName, pItem, pQty, pRemarks, pIsActive, pUserID, pFinalYear, pStatus) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OtherMetalIssue_Edit(pMetalIssueId int, pdate timestamp, pNameOfProcess text, pUnitName text, pItem text, pQty text,
    pRemarks text, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE OtherMetalIssue SET date = pdate, NameOfProcess = pNameOfProcess, UnitName = pUnitName, Item = pItem, Qty = pQty,
        Remarks = pRemarks, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear, Status = pStatus
        WHERE MetalIssueId = pMetalIssueId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_OtherMetalIssue_GetAll(pMetalIssueId int)
    RETURNS TABLE (MetalIssueId int, date timestamp, NameOfProcess text, UnitName text, Item text, Qty text, Remarks text, IsActive text,
        UserID text, FinalYear text, Status text, NP text, UI text, DesignName text) LANGUAGE sql AS $$
    SELECT m.MetalIssueId, m.date, m.NameOfProcess, m.UnitName, m.Item, m.Qty, m.Remarks, m.IsActive, m.UserID, m.FinalYear, m.Status,
        s.NameOfProcess, u.UnitName, i.DesignName
    FROM OtherMetalIssue m
    LEFT JOIN StageProcessMaster s ON s.StageProcess_ID::text = m.NameOfProcess
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = m.UnitName
    LEFT JOIN ItemMaster i ON i.Item_Id::text = m.Item
    WHERE pMetalIssueId IN (0, m.MetalIssueId) ORDER BY m.MetalIssueId $$;

-- Rejection entry: unit, process, item and reason are master rows, held as text; MainId is the parent record (0 for none), whose
-- entries RejectionEntryMainid_GetAll reads, with the entry's date as the furnace date.
CREATE TABLE IF NOT EXISTS RejectionEntry (Rejection_Id serial PRIMARY KEY, Date timestamp, UnitName text, ProcessName text,
    Remarks text, Status text, ItemName text, IsActive text, RejectQty text, Reason text, UserID text, FinalYear text,
    MainId int NOT NULL DEFAULT 0);

CREATE FUNCTION Sp_RejectionEntry_AddNew(pDate timestamp, pUnitName text, pProcessName text, pRemarks text, pStatus text, pItemName text,
    pIsActive text, pRejectQty text, pReason text, pUserID text, pFinalYear text, pMainId int) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO RejectionEntry (Date, UnitName, ProcessName, Remarks, Status, ItemName, IsActive, RejectQty, Reason, UserID,
        FinalYear, MainId) VALUES (pDate, pUnitName, pProcessName, pRemarks, pStatus, pItemName, pIsActive, pRejectQty, pReason, pUserID,
        pFinalYear, pMainId) RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_RejectionEntry_Edit(pRejection_Id int, pDate timestamp, pUnitName text, pProcessName text, pRemarks text,
    pItemName text, pIsActive text, pRejectQty text, pReason text, pUserID text, pFinalYear text, pStatus text, pMainId int)
    RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE RejectionEntry SET Date = pDate, UnitName = pUnitName, ProcessName = pProcessName, Remarks = pRemarks,
        ItemName = pItemName, IsActive = pIsActive, RejectQty = pRejectQty, Reason = pReason, UserID = pUserID, FinalYear = pFinalYear,
        Status = pStatus, MainId = pMainId WHERE Rejection_Id = pRejection_Id RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_RejectionEntryMainid_GetAll(pMainid int)
    RETURNS TABLE (Rejection_Id int, Date timestamp, UnitName text, ProcessName text, ItemName text, RejectQty text, Reason text,
        Remarks text, IsActive text, UserID text, FinalYear text, Status text, DesignName text, UI text, NameOfProcess text,
        ReasonName text, MainId int, furanceDate timestamp) LANGUAGE sql AS $$
    SELECT r.Rejection_Id, r.Date, r.UnitName, r.ProcessName, r.ItemName, r.RejectQty, r.Reason, r.Remarks, r.IsActive, r.UserID,
        r.FinalYear, r.Status, i.DesignName, u.UnitName, s.NameOfProcess, e.ReasonName, r.MainId, r.Date
    FROM RejectionEntry r
    LEFT JOIN ItemMaster i ON i.Item_Id::text = r.ItemName
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = r.UnitName
    LEFT JOIN StageProcessMaster s ON s.StageProcess_ID::text = r.ProcessName
    LEFT JOIN REJECTIONREASON e ON e.RejectionReasionId::text = r.Reason
    WHERE pMainid IN (0, r.MainId) ORDER BY r.Rejection_Id $$;

CREATE FUNCTION Sp_RejectionEntry_GetAll(pRejection_Id int)
    RETURNS TABLE (Rejection_Id int, Date timestamp, UnitName text, ProcessName text, ItemName text, RejectQty text, Reason text,
        Remarks text, IsActive text, UserID text, FinalYear text, Status text, DesignName text, UI text, NameOfProcess text,
        ReasonName text, MainId int) LANGUAGE sql AS $$
    SELECT r.Rejection_Id, r.Date, r.UnitName, r.ProcessName, r.ItemName, r.RejectQty, r.Reason, r.Remarks, r.IsActive, r.UserID,
        r.FinalYear, r.Status, r.DesignName, r.UI, r.NameOfProcess, r.ReasonName, r.MainId
    FROM Sp_RejectionEntryMainid_GetAll(0) r WHERE pRejection_Id IN (0, r.Rejection_Id) ORDER BY r.Rejection_Id $$;

CREATE FUNCTION Sp_RejectionEntryget_GetAll(pRejection_Id int)
    RETURNS TABLE (Rejection_Id int, Date timestamp, UnitName text, ProcessName text, ItemName text, RejectQty text, Reason text,
        Remarks text, IsActive text, UserID text, FinalYear text, Status text, DesignName text, UI text, NameOfProcess text,
        ReasonName text, MainId int) LANGUAGE sql AS $$
    SELECT * FROM Sp_RejectionEntry_GetAll(pRejection_Id) $$;

CREATE FUNCTION Sp_RejectionEntrysingle_GetAll(pRejection_Id int)
    RETURNS TABLE (Rejection_Id int, Date timestamp, UnitName text, ProcessName text, ItemName text, RejectQty text, Reason text,
        Remarks text, IsActive text, UserID text, FinalYear text, Status text, DesignName text, UI text, NameOfProcess text,
        ReasonName text, MainId int) LANGUAGE sql AS $$
    SELECT * FROM Sp_RejectionEntry_GetAll(pRejection_Id) $$;

-- Despatch entry: unit, item and vendor are master rows, held as text.
CREATE TABLE IF NOT EXISTS DespatchEntry (DespatchId serial PRIMARY KEY, UnitName text, date timestamp, itemName text, qty text,
    VendorName text, Remarks text, CreatedDate timestamp, IsActive text, UserID text, FinalYear text, Status text);

CREATE FUNCTION Sp_DespatchEntry_AddNew(pUnitName text, pdate timestamp, pitemName text, pqty text, pVendorName text, pRemarks text,
    pCreatedDate timestamp, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (INSERT INTO DespatchEntry (UnitName, date, itemName, qty, VendorName, Remarks, CreatedDate, IsActive, UserID, FinalYear,
        Status) VALUES (pUnitName, pdate, pitemName, pqty, pVendorName, pRemarks, pCreatedDate, pIsActive, pUserID, pFinalYear, pStatus)
        RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DespatchEntry_Edit(pDespatchId int, pUnitName text, pdate timestamp, pitemName text, pqty text, pVendorName text,
    pRemarks text, pIsActive text, pUserID text, pFinalYear text, pStatus text) RETURNS int LANGUAGE sql AS $$
    WITH w AS (UPDATE DespatchEntry SET UnitName = pUnitName, date = pdate, itemName = pitemName, qty = pqty, VendorName = pVendorName,
        Remarks = pRemarks, IsActive = pIsActive, UserID = pUserID, FinalYear = pFinalYear, Status = pStatus
        WHERE DespatchId = pDespatchId RETURNING 1)
    SELECT count(*)::int FROM w $$;

CREATE FUNCTION Sp_DespatchEntry_GetAll(pDespatchId int)
    RETURNS TABLE (DespatchId int, UnitName text, date timestamp, itemName text, qty text, VendorName text, Remarks text,
        CreatedDate timestamp, IsActive text, UserID text, FinalYear text, Status text, DesignName text, Uni text,
        NameOfVendor text) LANGUAGE sql AS $$
    SELECT d.DespatchId, d.UnitName, d.date, d.itemName, d.qty, d.VendorName, d.Remarks, d.CreatedDate, d.IsActive, d.UserID,
        d.FinalYear, d.Status, i.DesignName, u.UnitName, v.NameOfVendor
    FROM DespatchEntry d
    LEFT JOIN ItemMaster i ON i.Item_Id::text = d.itemName
    LEFT JOIN ProductionUnitMaster u ON u.ProductionId::text = d.UnitName
    LEFT JOIN VendorMaster v ON v.Vendor_Id::text = d.VendorName
    WHERE pDespatchId IN (0, d.DespatchId) ORDER BY d.DespatchId $$;

-- Heat treatment, CNC machine, hardness, anodizing, galvanizing, short machine and fettling production.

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

-- From here on each table keeps its columns in the order its AddNew takes them: writes give VALUES so, reads select t.* first.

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
