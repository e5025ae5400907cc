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
