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
