-- Issue 4: the functions of the masters (their tables and admin sign-in are in LORVENEX.sql).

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
