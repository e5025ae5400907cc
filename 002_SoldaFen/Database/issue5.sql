-- Issue 5: the item, customer, employee and vendor masters (tables in LORVENEX.sql), item details, vendor items, user rights.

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
