/*
 * Service1 answers service operations by building a new context object for each call and passing
 * that call's arguments straight on to one context method. Most add, edit and login methods share
 * one shape: clear errorDesc, call the context, and turn any exception into a return value of -1
 * with the exception's message in errorDesc. The read methods, the furnace log sheet saves and the
 * casting hardness saves call the context with no try block, so an exception from them escapes to
 * the caller. The class has no fields, so calls share no state here and no context outlives its
 * call. Several add methods return a new id through a ref parameter, and matching detail methods
 * take a parent id, so a client adds the parent record first and then its rows.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using CaltaDex;
using System.Web;
using System.Data.OleDb;
using System.Data.SqlClient;
using SoldaFen.ContextClass;

namespace SoldaFen
{
    /// <summary>
    /// The class implements every contract interface in this list, so one service type serves all
    /// of their operations. A method signature that an interface declares must be changed in both
    /// places together, or the class no longer compiles.
    /// </summary>
    public class Service1 : IItemMasterServices, IAdminLoginServices, ITypeMasterServices, IMetalServices, IProductionUnitMasterServices, IStageProcessMasterServices, IGradeMasterServices, IShiftMasterServices, ICustomerMasterServices, IEmployeeMasterServices,
         IVendorMasterServices, IOrderMasterServices, IOrderItemMasterServices, IFuranceLogSheetServices, IRejectionreasonServices, IMaterailPurchaseInwardServices, IOtherIssuServices, IRejectionEntryServices, ICASTINGHARDNESServices, IDespatchEntryServices


    , IDisposalEntryServices, IDailyMaltingPlanning, IDailyFoundryProduction, IHeattreatment, Icncmachine, IHardness, Ianodiszing, IGalvaniz, Iuserreight, IMachineTypeMaster, IMachineMaster, IDrawingItemMaster, IShortMachineProduction, IFettlingProduction,IDieMaster

    {
        /// <summary>
        /// Adds a short machine production record. FShortMachineProductionId is passed by ref to
        /// the context, so whatever the context writes into it lands in the caller's own variable.
        /// ShortMachineProductionone_AddNew below takes a ShortMachineProductionId for its rows.
        /// </summary>
        public int ShortMachineProduction_AddNew(DateTime Date, string UnitId, ref int FShortMachineProductionId, ref string errorDesc)
        {
            // effectedRows is overwritten either by the context's return value or by -1 in the
            // catch, so the method returns one of those two values.
            int effectedRows = 0;
            // Clearing errorDesc before the call means text the caller left in its variable from
            // an earlier call is not passed back as if this call had produced it.
            errorDesc = "";
            try
            {
                // The same errorDesc variable goes to the context by ref, so a message the context
                // writes without throwing reaches the caller unchanged. The integer result is also
                // passed back as is: a context result of 1 comes back as 1.
                effectedRows = new ShortMachineProductionDbContext().ShortMachineProduction_AddNew(Date, UnitId, ref FShortMachineProductionId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // -1 is the marker for "the context call threw". Callers that test for -1 should
                // read errorDesc for the reason.
                effectedRows = -1;
                // Only the exception's Message survives. It replaces anything the context had
                // already put in errorDesc before throwing. For example, a connection failure
                // partway through leaves -1 and that failure's message text.
                errorDesc = ex.Message;
            }
            // This single return serves both paths, the context's result or -1.
            return effectedRows;
        }

        /// <summary>
        /// Edits a short machine production record chosen by Id. Unlike the add method there is no
        /// ref id, because the caller already supplies the key.
        /// </summary>
        public int ShortMachineProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Id, Date and UnitId go to the context in the same order they arrive. The context
                // decides how a key with no matching record is reported.
                effectedRows = new ShortMachineProductionDbContext().ShortMachineProduction_Edit(Id, Date, UnitId,  ref errorDesc);
            }
            catch (Exception ex)
            {
                // Same failure handling as the add method: the exception becomes -1 and its
                // message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Adds one detail row under a short machine production record, linked through
        /// ShortMachineProductionId. Quantity is a decimal here, so a quantity such as 2.5 can be
        /// passed through; the fettling detail method takes an int instead.
        /// </summary>
        public int ShortMachineProductionone_AddNew(int ShortMachineProductionId, string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight,string PoNumber, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // All eight values and errorDesc are handed over positionally. The three decimal
                // arguments follow itemId in the order Quantity, ActualWeight, StdWeight, and a
                // caller mixing them up would store swapped values without any error.
                effectedRows = new ShortMachineProductionDbContext().ShortMachineProductionone_AddNew(ShortMachineProductionId, VendorId, MachineNo, itemId, Quantity,  ActualWeight,  StdWeight,  PoNumber,  ref errorDesc);
            }
            catch (Exception ex)
            {
                // Any exception from the detail insert becomes -1, as for the parent methods.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Edits a short machine detail row chosen by Id. No parent id is passed, so only the
        /// listed field values travel to the context.
        /// </summary>
        public int ShortMachineProductionone_Edit(int Id,string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // The argument order matches ShortMachineProductionone_AddNew except that the
                // row's Id replaces the parent id at the front.
                effectedRows = new ShortMachineProductionDbContext().ShortMachineProductionone_Edit(Id, VendorId, MachineNo, itemId, Quantity, ActualWeight, StdWeight, PoNumber, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Read with no try block: an exception thrown by the context leaves this method instead of
        /// being turned into an error string. The caller receives the list object the context
        /// returns.
        /// </summary>
        public List<ShortMachineProduction> ShortMachineProduction_GetAll(int Id)
        {
            List<ShortMachineProduction> listmodel = new List<ShortMachineProduction>();
            // The context's list replaces the one created just above, so what the caller gets
            // depends entirely on ShortMachineProduction_GetAll's result for this Id.
            listmodel = new ShortMachineProductionDbContext().ShortMachineProduction_GetAll(Id);
            return listmodel;
        }

        /// <summary>
        /// Reads short machine detail rows. It takes both a row Id and the parent
        /// ShortMachineProductionId and passes both to the context in that order, leaving the
        /// filtering to the context.
        /// </summary>
        public List<ShortMachineProductionOne> ShortMachineProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            List<ShortMachineProductionOne> listmodel = new List<ShortMachineProductionOne>();
            listmodel = new ShortMachineProductionDbContext().ShortMachineProductionOne_GetAll(Id, ShortMachineProductionId);
            return listmodel;
        }



        /// <summary>
        /// Adds a fettling production record and hands back the value the context writes into
        /// FettlingProductionId through ref. FettlingProductionone_AddNew below takes that kind of
        /// id for its rows.
        /// </summary>
        public int FettlingProduction_AddNew(DateTime Date, string UnitId,ref int FettlingProductionId, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Date, UnitId, the ref id and errorDesc pass to the context in the order
                // received. Its return value becomes this method's result unless the call throws.
                effectedRows = new FettlingProductionDbContext().FettlingProduction_AddNew(Date, UnitId, ref FettlingProductionId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // A thrown exception becomes -1 with the message in errorDesc.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Edits a fettling production record chosen by Id. It has the same three fields as the
        /// short machine edit but uses the fettling context.
        /// </summary>
        public int FettlingProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // The context result is returned as is. Only an exception replaces it with -1.
                effectedRows = new FettlingProductionDbContext().FettlingProduction_Edit(Id, Date, UnitId, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Adds a fettling detail row. Unlike the short machine row there is no MachineNo, and
        /// Quantity is an int, so a fractional quantity cannot be sent through this operation.
        /// </summary>
        public int FettlingProductionone_AddNew(int FettlingProductionId, string VendorId, string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Arguments go to the context positionally, and the three weight and quantity
                // values keep the order Quantity, ActualWeight, StdWeight.
                effectedRows = new FettlingProductionDbContext().FettlingProductionone_AddNew(FettlingProductionId, VendorId, itemId, Quantity, ActualWeight, StdWeight, PoNumber, ref errorDesc);
            }
            catch (Exception ex)
            {
                // The exception message replaces any partial errorDesc the context had written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Edits a fettling detail row by its Id. The field list matches
        /// FettlingProductionone_AddNew with the parent id removed.
        /// </summary>
        public int FettlingProductionone_Edit(int Id, string VendorId, string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Forwarded unchanged; the result or -1 comes back to the caller.
                effectedRows = new FettlingProductionDbContext().FettlingProductionone_Edit(Id,  VendorId, itemId, Quantity, ActualWeight, StdWeight, PoNumber, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads fettling records for Id with no exception handling, so a context failure escapes
        /// to the caller.
        /// </summary>
        public List<FettlingProduction> FettlingProduction_GetAll(int Id)
        {
            List<FettlingProduction> listmodel = new List<FettlingProduction>();
            listmodel = new FettlingProductionDbContext().FettlingProduction_GetAll(Id);
            return listmodel;
        }

        /// <summary>
        /// The second parameter is named ShortMachineProductionId, but whatever value arrives in it
        /// goes to the fettling context's FettlingProductionOne_GetAll as its second argument. It
        /// is not sent to the short machine context.
        /// </summary>
        public List<FettlingProductionOne> FettlingProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            List<FettlingProductionOne> listmodel = new List<FettlingProductionOne>();
            // The fettling context's list, built from the two ids, is what the caller receives.
            listmodel = new FettlingProductionDbContext().FettlingProductionOne_GetAll(Id, ShortMachineProductionId);
            return listmodel;
        }



        //-- end
        public int CreateNewItem(string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel,
           string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight,
           string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate,
            string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight,
            ref string errorDesc)
        {
            // CreateNewItem takes every item field, including numbers such as CastWeight and
            // MinimumLevel, as strings, so no numeric parsing or range check happens here. A
            // weight of "12.5" reaches the context as the text "12.5".
            int effectedRows = 0;
            // Clearing errorDesc here keeps the caller's earlier text out of this call's result
            // unless the context sets a new message.
            errorDesc = "";

            try
            {
                // The twenty-two field values pass to ItemMaster_AddNew in exactly the order of
                // this method's parameters. CreatedDate is the only DateTime, and it sits after
                // Status.
                effectedRows = new ItemMasterDbContext().ItemMaster_AddNew(DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel,
                    MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception from the insert is reported as -1 plus its message; nothing is
                // rethrown.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditItem(int Item_Id, string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel,
            string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight,
            string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight,
            ref string errorDesc)
        {
            // EditItem sends the same field list as CreateNewItem with Item_Id in front, including
            // CreatedDate, so an edit call also carries a created date value to the context.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Item_Id heads the argument list. The remaining values keep the same positions as
                // in the add call, which lets both calls be built from one set of form values.
                effectedRows = new ItemMasterDbContext().ItemMaster_Edit(Item_Id, DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel,
                    MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2,MaterialType, GalvanizeWeight,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure turns into -1 and the exception's message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads items filtered by both Item_Id and the IsActive string, which is passed as text
        /// rather than a bool. An exception escapes, because no try block surrounds this call.
        /// </summary>
        public List<ItemMaster> GetAllItemMaster(int Item_Id, string IsActive)
        {
            List<ItemMaster> listmodel = new List<ItemMaster>();
            listmodel = new ItemMasterDbContext().ItemMaster_GetAll(Item_Id, IsActive);
            return listmodel;
        }


        //------ Admin Login

        public virtual int AdminLogin(string UserName, string Password, ref int Admin_Id, ref string errorDesc)
        {
            // AdminLogin is virtual, so a derived service class can replace the login step.
            // Admin_Id is passed by ref to the context, which can write the matched admin's id
            // into the caller's variable.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // UserName and Password reach Admin_Login exactly as given, and the login outcome
                // is whatever integer the context returns. If the context throws, the caller gets
                // -1, and Admin_Id keeps any value the context had written before the exception,
                // because ref shares the caller's variable.
                effectedRows = new AdminLoginDbContext().Admin_Login(UserName, Password, ref Admin_Id, ref errorDesc);
            }
            catch (Exception ex)
            {
                // A failed context call is reported as -1, separate from whatever non-exception
                // result the context uses for a rejected login.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        public int AdminChangeLogin(int Admin_Id, string Password, ref string errorDesc)
        {
            // AdminChangeLogin passes an admin id and a new password to AdminChangeMaster_Edit.
            // The old password is not part of this operation's arguments.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // The context's integer result is returned unchanged.
                effectedRows = new AdminLoginDbContext().AdminChangeMaster_Edit(Admin_Id, Password, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with the message in errorDesc.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        public int CreateNewTypeMaster(string TypeName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Adds a type master record from five strings. IsActive and Status are text values,
            // passed through as given.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The values go to TypeMaster_AddNew in the order TypeName, IsActive, UserID,
                // FinalYear, Status.
                effectedRows = new TypeMasterDbContext().TypeMaster_AddNew(TypeName, IsActive, UserID, FinalYear, Status,  ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure handling matches the other master methods: -1 plus the message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditTypeMaster(int Type_ID, string TypeName, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Edits a type master record by Type_ID with the same five fields as the add call.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Type_ID is the first argument, and the rest keep the add method's order.
                effectedRows = new TypeMasterDbContext().TypeMaster_Edit(Type_ID, TypeName, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Unlike GetAllMetalMaster, this read also takes an IsActive string, and both filters go
        /// to TypeMaster_GetAll. There is no try block, so an exception escapes.
        /// </summary>
        public List<TypeMaster> GetAllTypeMaster(int Type_ID, string IsActive)
        {
            List<TypeMaster> listmodel = new List<TypeMaster>();
            listmodel = new TypeMasterDbContext().TypeMaster_GetAll(Type_ID, IsActive);
            return listmodel;
        }


        public int CreateNewMetalMaster(string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Adds a metal master record with the same five-string layout used by the type, grade
            // and stage masters.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded to MetalMaster_AddNew. Its return value is this method's result.
                effectedRows = new MetalDbContext().MetalMaster_AddNew(Metal_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditMetalMaster(int Metal_ID, string Metal_Name, string IsActive, string UserID, string FinalYear, string Status,
           ref string errorDesc)
        {
            // Edits the metal master record chosen by Metal_ID.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The key comes first, then the five fields in add order.
                effectedRows = new MetalDbContext().MetalMaster_Edit(Metal_ID, Metal_Name, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads metal masters with Metal_ID as the only filter. A context exception leaves this
        /// method unhandled.
        /// </summary>
        public List<MetalMaster> GetAllMetalMaster(int Metal_ID)
        {
            List<MetalMaster> listmodel = new List<MetalMaster>();
            listmodel = new MetalDbContext().MetalMaster_GetAll(Metal_ID);
            return listmodel;
        }


        public int CreateNewProductionUnitMaster(string UnitName, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Adds a production unit record through ProductionUnitDbcontext. Note the lower-case
            // "context" in that class name.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order to ProductionUnitMaster_AddNew.
                effectedRows = new ProductionUnitDbcontext().ProductionUnitMaster_AddNew(UnitName, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditProductionUnitMaster(int ProductionId,string UnitName, string IsActive, string UserID, string FinalYear, string Status,
          ref string errorDesc)
        {
            // Edits a production unit. This calls UnitMaster_Edit, not a
            // ProductionUnitMaster_Edit, so searches for the matching context method must use that
            // name.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // ProductionId is the first argument, followed by the add fields.
                effectedRows = new ProductionUnitDbcontext().UnitMaster_Edit(ProductionId, UnitName, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// The return type is written with the CaltaDex prefix while the body uses the short
        /// ProductionUnitMaster name. The assignment and return compile only because both names
        /// resolve to the same type.
        /// </summary>
        public List<CaltaDex.ProductionUnitMaster> GetAllProductionUnitMaster(int ProductionId)
        {
            List<ProductionUnitMaster> listmodel = new List<ProductionUnitMaster>();
            // The context's list for ProductionId is what the caller receives. An exception
            // escapes, as in the other reads.
            listmodel = new ProductionUnitDbcontext().ProductionUnitMaster_GetAll(ProductionId);

            return listmodel;
        }



        public int CreateNewStageOfProcessMaster(string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status,
          ref string errorDesc)
        {
            // Adds a stage-of-process record, keyed on NameOfProcess, through
            // StageProcessMasterDbContext.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The five values are forwarded in order to StageProcessMaster_AddNew.
                effectedRows = new StageProcessMasterDbContext().StageProcessMaster_AddNew(NameOfProcess, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                // Exceptions become -1 with their message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditStageOfProcessMaster(int StageProcess_ID, string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status,
           ref string errorDesc)
        {
            // Edits the stage-of-process record chosen by StageProcess_ID.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The key goes first, then the same five fields.
                effectedRows = new StageProcessMasterDbContext().StageProcessMaster_Edit(StageProcess_ID, NameOfProcess, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads stage-of-process records for StageProcess_ID without exception handling.
        /// </summary>
        public List<StageProcessMaster> GetAllStageProcessMaster(int StageProcess_ID)
        {
            List<StageProcessMaster> listmodel = new List<StageProcessMaster>();
            listmodel = new StageProcessMasterDbContext().StageProcessMaster_GetAll(StageProcess_ID);

            return listmodel;
        }


        public int CreateNewGradeMaster(string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Adds a grade master record with the shared five-string layout.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded to GradeMaster_AddNew. Its integer result is returned.
                effectedRows = new GradeMasterDbContext().GradeMaster_AddNew(Grade_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // -1 and the exception message on failure.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditGradeMaster(int Grade_ID, string Grade_Name, string IsActive, string UserID, string FinalYear, string Status,
          ref string errorDesc)
        {
            // Edits a grade master record chosen by Grade_ID.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The argument order is Grade_ID, then the add fields.
                effectedRows = new GradeMasterDbContext().GradeMaster_Edit(Grade_ID, Grade_Name, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads grades for Grade_ID. A context failure escapes to the caller.
        /// </summary>
        public List<GradeMaster> GetAllGradeMaster(int Grade_ID)
        {
            List<GradeMaster> listmodel = new List<GradeMaster>();
            listmodel = new GradeMasterDbContext().GradeMaster_GetAll(Grade_ID);

            return listmodel;
        }
        public int CreateNewShiftMaster(string ShiftName, string ShiftHours, string IsActive, string UserID, string FinalYear,
            string Status, ref string errorDesc)
        {
            // Adds a shift master record. ShiftHours is taken as a string, so a value like "8" or
            // "8.5" is not checked here and reaches the context as text.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // ShiftName and ShiftHours lead the argument list, ahead of the usual IsActive,
                // UserID, FinalYear, Status.
                effectedRows = new ShiftDbContext().ShiftMaster_AddNew(ShiftName, ShiftHours, IsActive, UserID, FinalYear,
                    Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 plus its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditShiftMaster(int Shift_ID, string ShiftName, string ShiftHours, string IsActive, string UserID,
            string FinalYear, string Status, ref string errorDesc)
        {
            // Edits a shift by Shift_ID with the same fields as the add call.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded positionally; the result or -1 is returned.
                effectedRows = new ShiftDbContext().ShiftMaster_Edit(Shift_ID, ShiftName, ShiftHours, IsActive, UserID, FinalYear,
                    Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads shifts for Shift_ID with no try block.
        /// </summary>
        public List<ShiftMaster> GetAllShiftMaster(int Shift_ID)
        {
            List<ShiftMaster> listmodel = new List<ShiftMaster>();
            listmodel = new ShiftDbContext().ShiftMaster_GetAll(Shift_ID);

            return listmodel;
        }


        public int CreateNewCustomerMaster(string Name, string MobileNo, string EmailId, string Address, string City,
            string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation,
            string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID,
            string FinalYear, string Status,string GSTNo, ref string errorDesc)
        {
            // CreateNewCustomerMaster carries contact details, login credentials (UserName,
            // Password) and GSTNo in one call. All of them are strings handed to the context
            // without validation here.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The argument order puts GSTNo last, after Status. A caller building the call by
                // position must keep that order, because every field shares the string type and a
                // swap would not be caught by the compiler.
                effectedRows = new CustomerMasterDbContext().CustomerMaster_AddNew(Name, MobileNo, EmailId, Address,
                    City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile,
                    UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo, ref errorDesc);
               }
            catch (Exception ex)
            {
                // Failure reports -1 and the exception message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditCustomerMaster(int CustomerId,string Name, string MobileNo, string EmailId, string Address, string City,
           string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation,
           string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID,
           string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            // EditCustomerMaster mirrors the add call with CustomerId in front and resends the
            // credentials along with the other fields.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The customer id leads; the other twenty fields follow in the add order.
                effectedRows = new CustomerMasterDbContext().CustomerMaster_Edit(CustomerId,Name, MobileNo, EmailId, Address,
                    City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile,
                    UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads customers for CustomerId. An exception escapes unhandled.
        /// </summary>
        public List<CustomerMaster> GetAllCustomerMaster(int CustomerId)
        {
            List<CustomerMaster> listmodel = new List<CustomerMaster>();
            listmodel = new CustomerMasterDbContext().CustomerMaster_GetAll(CustomerId);

            return listmodel;
        }


        /// <summary>
        /// Item detail rows are read through CustomerMasterDbContext, not ItemMasterDbContext, so
        /// changes to how they are stored belong in the customer context.
        /// </summary>
        public List<ItemDetail> GetAllItemDetail(int ItemDetail_ID)
        {
            List<ItemDetail> listmodel = new List<ItemDetail>();
            // ItemDetail_GetAll's list for ItemDetail_ID is returned as received.
            listmodel = new CustomerMasterDbContext().ItemDetail_GetAll(ItemDetail_ID);
            return listmodel;
        }
        public int CreateNewItemMasterDetail(string Item, string UserName, ref string errorDesc)
        {
            // CreateNewItemMasterDetail also uses the customer context. It sends only an Item
            // string and a UserName.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // The context's integer is returned unless the call throws.
                effectedRows = new CustomerMasterDbContext().ItemMasterDetail_AddNew(Item, UserName, ref errorDesc);
            }
            catch (Exception ex)
            {
                // -1 and the message on failure.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// ItemGetALL returns nothing; its output is the two lists passed by ref, which the context
        /// may replace or fill for the given MobileNo. It is virtual, so a subclass can override
        /// it. With no try block, an exception leaves it with the lists in whatever state the
        /// context had reached.
        /// </summary>
        public virtual void ItemGetALL(string MobileNo, ref List<CustomerMaster> listOrder, ref List<ItemDetail> listOrderProduct)
        {

            // The braces after this declaration form a plain block, not a using statement, so
            // nothing disposes itemContext when the block ends.
            CustomerMasterDbContext itemContext = new CustomerMasterDbContext();
            {
                // Both ref lists go straight to Item_GetAll, so the caller's own variables receive
                // the results.
                itemContext.Item_GetAll(MobileNo, ref listOrder, ref listOrderProduct);
            }

        }

        public int CreateNewEmployeeMaster(string Name, string Address, string Designation, string MobileNo, string EmailId, 
            string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, 
            ref string errorDesc)
        {
            // Adds an employee record with a login UserName and Password alongside contact fields.
            // UserName is the last field, after Status.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order to EmployeeMaster_AddNew.
                effectedRows = new EmployeeMasterDbContext().EmployeeMaster_AddNew(Name, Address, Designation, MobileNo, 
                    EmailId, Password, IsActive, UserID, FinalYear, Status, UserName, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditEmployeeMaster(int EmployeeId, string Name, string Address, string Designation, string MobileNo, 
            string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, 
            ref string errorDesc)
        {
            // Edits an employee by EmployeeId and resends the password with the other fields.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The employee id first, then the add fields in the same positions.
                effectedRows = new EmployeeMasterDbContext().EmployeeMaster_Edit(EmployeeId, Name, Address, Designation, MobileNo,
                    EmailId, Password, IsActive, UserID, FinalYear, Status, UserName,ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure gives -1 plus message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads employees for EmployeeId with no exception handling.
        /// </summary>
        public List<EmployeeMaster> GetAllEmployeeMaster(int EmployeeId)
        {
            List<EmployeeMaster> listmodel = new List<EmployeeMaster>();
            listmodel = new EmployeeMasterDbContext().EmployeeMaster_GetAll(EmployeeId);

            return listmodel;
        }

        public virtual int EmployeeLogin(string UserName, string Password, ref int EmployeeId, ref string errorDesc)
        {
            // EmployeeLogin is virtual, like AdminLogin, and passes EmployeeId by ref so the
            // context can write the matched employee's id into the caller's variable.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // UserName and Password reach EmployeeMaster_Login unchanged. The integer it
                // returns is the login outcome the caller sees.
                effectedRows = new EmployeeMasterDbContext().EmployeeMaster_Login(UserName, Password, ref EmployeeId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. EmployeeId keeps any value the context wrote before
                // throwing.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        public int EmployeeChangePasswordLogin(int EmployeeId, string Password, ref string errorDesc)
        {
            // EmployeeChangePasswordLogin sends the employee id and new password to
            // EmployeeMasterChangePassword_Edit.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Its result is passed back unchanged.
                effectedRows = new EmployeeMasterDbContext().EmployeeMasterChangePassword_Edit(EmployeeId, Password, ref errorDesc);
            }
            catch (Exception ex)
            {
                // -1 and the exception message on failure.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        public int CreateNewVendorMaster(string NameOfVendor, string Address, string Mobile, string EmailId, string Website, 
            string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, 
            string ItemName, string IsActive, string UserId, string FinalYear, string Status,  string Pin, string GSTNo,
             ref string errorDesc)
        {
            // Adds a vendor record. Pin and GSTNo come after Status at the end of the list, and
            // JobWork and ItemName sit between the contact fields and IsActive.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // All seventeen strings go to VendorMaster_AddNew positionally.
                effectedRows = new VendorMasterDbContext().VendorMaster_AddNew(NameOfVendor, Address, Mobile, EmailId, 
                    Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork,
                    ItemName, IsActive, UserId, FinalYear, Status, Pin,  GSTNo, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditVendorMaster(int Vendor_Id, string NameOfVendor, string Address, string Mobile, string EmailId, 
            string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile,
            string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo,
             ref string errorDesc)
        {
            // Edits a vendor by Vendor_Id with the same field order as the add call.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The vendor id leads; Pin and GSTNo stay last before errorDesc.
                effectedRows = new VendorMasterDbContext().VendorMaster_Edit(Vendor_Id, NameOfVendor, Address, Mobile, EmailId, 
                    Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive,
                    UserId, FinalYear, Status,Pin, GSTNo, ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure gives -1 plus message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads vendors for Vendor_Id without a try block.
        /// </summary>
        public List<VendorMaster> GetAllVendorMaster(int Vendor_Id)
        {
            List<VendorMaster> listmodel = new List<VendorMaster>();
            listmodel = new VendorMasterDbContext().VendorMaster_GetAll(Vendor_Id);

            return listmodel;
        }

        /// <summary>
        /// Reads vendor item rows by VendorItemDetail_ID through the vendor context.
        /// </summary>
        public List<VendorMasterItem> GetAllVendorMasterItem(int VendorItemDetail_ID)
        {
            List<VendorMasterItem> listmodel = new List<VendorMasterItem>();
            listmodel = new VendorMasterDbContext().VendorMasterItem_GetAll(VendorItemDetail_ID);
            return listmodel;
        }
        /// <summary>
        /// Adds a vendor item row from an Item string and a MobileNo. No vendor id is passed, so
        /// the link to a vendor rests on whatever the context does with MobileNo.
        /// </summary>
        public int CreateNewVendorMasterItem(string Item, string MobileNo, ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // The context's integer result is returned unless it throws.
                effectedRows = new VendorMasterDbContext().VendorMasterItem_AddNew(Item, MobileNo, ref errorDesc);
            }
            catch (Exception ex)
            {
                // -1 and the exception message on failure.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int CreateNewOrderMaster(string CustomerName, string MobileNo, string EmailId, string EmailId2,
            string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo,
            string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active,
            ref string errorDesc)
        {
            // Adds an order record. PaningFromDate and PaningToDate are the only DateTime values,
            // and LORVENEXNo is the string the order reads below filter on.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order. Note that Status comes before FinalYear and Active comes
                // last here, which differs from the master methods.
                effectedRows = new OrderMasterDbContext().OrderMaster_AddNew(CustomerName, MobileNo, EmailId, EmailId2,
                    NameOfProcess, Unit, Shift,PaningFromDate,PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, 
                    UserId, Status, FinalYear, Active, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditOrderMaster(int Order_Id, string CustomerName, string MobileNo, string EmailId, string EmailId2,
            string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo,
            string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active,
            ref string errorDesc)
        {
            // Edits an order by Order_Id with the add method's field order.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Order_Id first, then the sixteen fields as in the add call.
                effectedRows = new OrderMasterDbContext().OrderMaster_Edit(Order_Id, CustomerName, MobileNo, EmailId, EmailId2,
                    NameOfProcess, Unit, Shift, PaningFromDate, PaningToDate, LORVENEXNo, CustomerOrderNo, Remark,
                    UserId, Status, FinalYear, Active, ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure gives -1 plus message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Orders are read by the string LORVENEXNo rather than by a numeric id, and the string is
        /// passed unchanged to OrderMaster_GetAll.
        /// </summary>
        public List<OrderMaster> GetAllOrderMaster(string LORVENEXNo)
        {
            List<OrderMaster> listmodel = new List<OrderMaster>();
            listmodel = new OrderMasterDbContext().OrderMaster_GetAll(LORVENEXNo);
            return listmodel;
        }

        public int CreateNewOrderItemMaster(string LORVENEXNo, string Item, string Spacification, string CastWeight,
            string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate,
            string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder,
            string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, string Column1,
            ref string errorDesc)
        {
            // Adds an order item row tied to an order through LORVENEXNo. The quantities and box
            // counts are strings, so figures like OrderQty "500" arrive as text, and this method
            // does not check or compute them.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Column1 is the last value before errorDesc. It is sent only on add, because the
                // edit method below has no such parameter.
                effectedRows = new OrderItemMasterDbContext().OrderItemMaster_AddNew(LORVENEXNo, Item, Spacification, CastWeight,
                    FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded,
                    BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight,
                    MetalGrade,Column1, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditOrderItemMaster(int Item_ID, string LORVENEXNo, string Item, string Spacification, string CastWeight,
            string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate,
            string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder,
            string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade,
            ref string errorDesc)
        {
            // Edits an order item by Item_ID. It sends the add fields without Column1.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Item_ID first, then LORVENEXNo and the rest in add order, ending with
                // MetalGrade.
                effectedRows = new OrderItemMasterDbContext().OrderItemMaster_Edit(Item_ID, LORVENEXNo, Item, Spacification, CastWeight,
                    FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded,
                    BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight,
                    MetalGrade, ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure gives -1 plus message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads order items by Item_ID and LORVENEXNo together.
        /// </summary>
        public List<OrderItemMaster> GetAllOrderItemMaster(int Item_ID, string LORVENEXNo)
        {
            List<OrderItemMaster> listmodel = new List<OrderItemMaster>();
            listmodel = new OrderItemMasterDbContext().OrderItemMaster_GetAll(Item_ID, LORVENEXNo);
            return listmodel;
        }

        public int CreateNewFuranceLogSheet(string UnitName, DateTime Date, string DayShiftOperator,
     string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits,
     string TotalMelting, string UnitPerKg, string IsActive, string UserID,
     string FinalYear, string Status, ref int FuranceId, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1,List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            // Saves a furnace log sheet header together with three row lists in one context call.
            // There is no try block and errorDesc is not cleared first, so the caller's incoming
            // errorDesc reaches the context as is and an exception escapes instead of becoming -1.
            // FuranceId comes back by ref.
            return new FuranceLogSheetDbContext().FuranceLogSheet_AddNew(UnitName, Date, DayShiftOperator, Shift,
                StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID,
                FinalYear, Status, ref FuranceId, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, 
                ListSalesFuranceLogSheetIRN1, ListSalesFuranceLogSheetIRN2, ListIRN2, ShiftMasterid, BunchWeight, 
                ref errorDesc);
        }

        public int EditFuranceLogSheet(int FuranceId,
            string UnitName, DateTime Date, string DayShiftOperator,
 string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits,
 string TotalMelting, string UnitPerKg, string IsActive, string UserID,
 string FinalYear, string Status,string NetProduction, string FloorMetal, 
 string Rejection, string Riserweight, string SlagWeight, 
 List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1,List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, 
 List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight,
 ref string errorDesc)
        {
            // The edit passes the same header fields and three lists, with FuranceId as a plain
            // leading argument instead of a ref in the middle. It also lacks exception handling,
            // and the context's return value is this method's only result.
            return new FuranceLogSheetDbContext().FuranceLogSheet_Edit(FuranceId, UnitName, Date, DayShiftOperator, Shift,
                StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID,
                FinalYear, Status, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, ListSalesFuranceLogSheetIRN1,
                ListSalesFuranceLogSheetIRN2, ListIRN2, ShiftMasterid , BunchWeight,  
                ref errorDesc);
        }

        public int Irnone_Edit(int IRN1ID, string HeatNo, string CuNo, string MetalGrade, string LiningHtNo, string StartNo, 
            string StopTime, string VoltageInPanel, string KWInPanel, string CE, string Carbon, 
            string Silicon, string AddedSilicon,
            string PouredBoxNo, string DrgNo, string TappingTemp, string Other1, string Other2, string Other3, string Other4, 
            string startdate, string enddate, string totaltime, string totalminit, 
            decimal AddedCarbon,decimal AddedFerroSilicon,decimal BunchWeight,decimal AddedCrcScrap, 
            ref string errorDesc)
        {
            // Irnone_Edit updates one IRN1 row by IRN1ID. Most readings, times and chemistry
            // values are strings, and four amounts (AddedCarbon, AddedFerroSilicon, BunchWeight,
            // AddedCrcScrap) are decimals at the end.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The twenty-four string fields go first in order, then the four decimals,
                // matching this method's parameter order.
                effectedRows = new FuranceLogSheetDbContext().Irnone_Edit(IRN1ID, HeatNo, CuNo, MetalGrade, LiningHtNo, 
                    StartNo, StopTime, VoltageInPanel, KWInPanel,  CE,  Carbon,  Silicon,  AddedSilicon,  PouredBoxNo,  DrgNo, 
                    TappingTemp,  Other1,  Other2,  Other3,  Other4, startdate,  enddate, totaltime, totalminit,
                  AddedCarbon,  AddedFerroSilicon,  BunchWeight,  AddedCrcScrap, 
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                // Unlike the furnace sheet save, this method turns an exception into -1 with its
                // message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        public int Irntwo_Edit(int ItemIRN2_ID,int ItemId, string ItemValue, string HeatNo, string CUNo, string Remarks,
            string CRCScarp, string Riser, string FloorMetal, string Turning, string RejectionScarp, string Carburiser,
            string FERROSILICON, string FeSiMagnesium, string Innoculant, string MsScrap, string Cooper,
            string FeManganase, string OtherMetal, string ChargeInKG, string Other1, string Other2, string Other3,
            string Other4, int Bunchweight,string Carbon,string Nikal,string Boron, string BismuthMetal,string SorelMetal,
            ref string errorDesc)
        {
            // Irntwo_Edit updates an IRN2 row by ItemIRN2_ID. Bunchweight is an int here while the
            // furnace sheet methods take a decimal BunchWeight, so a fractional value such as 12.5
            // cannot be sent through this operation.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The charge materials, the four Other fields, Bunchweight and the five trailing
                // metal values are forwarded in parameter order.
                effectedRows = new FuranceLogSheetDbContext().Irntwo_Edit(ItemIRN2_ID, ItemId, ItemValue, HeatNo, CUNo, 
                    Remarks,CRCScarp, Riser, FloorMetal, Turning, RejectionScarp, Carburiser, FERROSILICON,
                    FeSiMagnesium, Innoculant, MsScrap, Cooper, FeManganase, OtherMetal, ChargeInKG, Other1, Other2,
                    Other3, Other4, Bunchweight, Carbon, Nikal, Boron,BismuthMetal, SorelMetal, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        /// <summary>
        /// Reads furnace log sheets for FuranceId. An exception escapes.
        /// </summary>
        public List<FuranceLogSheet> GetAllFuranceLogSheet(int FuranceId)
        {
            List<FuranceLogSheet> listmodel = new List<FuranceLogSheet>();
            listmodel = new FuranceLogSheetDbContext().FuranceLogSheet_GetAll(FuranceId);
            return listmodel;
        }

        /// <summary>
        /// GetAllItemIRN2 and GetAllItemIRN2S take the same two ids and return the same row type.
        /// They differ only in which context method they call, ItemIRN2_GetAll or ItemIRN2_GetAllS.
        /// </summary>
        public List<IRN2> GetAllItemIRN2(int ItemIRN2_ID, int FuranceId)
        {
            List<IRN2> listmodel = new List<IRN2>();
            listmodel = new FuranceLogSheetDbContext().ItemIRN2_GetAll(ItemIRN2_ID, FuranceId);
            return listmodel;
        }
        public List<IRN2> GetAllItemIRN2S(int ItemIRN2_ID, int FuranceId)
        {
            List<IRN2> listmodel = new List<IRN2>();
            // Calls the S variant; its list is returned unchanged.
            listmodel = new FuranceLogSheetDbContext().ItemIRN2_GetAllS(ItemIRN2_ID, FuranceId);
            return listmodel;
        }
        /// <summary>
        /// Reads IRN1 rows for a row id and a furnace sheet id, with no try block.
        /// </summary>
        public List<FuranceLogSheetIRN1> GetAllFuranceLogSheetIRN1(int IRN1ID, int FuranceId)
        {
            List<FuranceLogSheetIRN1> listmodel = new List<FuranceLogSheetIRN1>();
            listmodel = new FuranceLogSheetDbContext().FuranceLogSheetIRN1_GetAll(IRN1ID, FuranceId);
            return listmodel;
        }



        /// <summary>
        /// Adds a list of IRN2 rows under an existing FuranceId in one call. No exception handling,
        /// and errorDesc is passed in without being cleared.
        /// </summary>
        public int furchaselogsheeteditListIRN2_AddNew(int FuranceId, List<IRN2> ListIRN2, ref string errorDesc)
        {
            return new FuranceLogSheetDbContext().furchaselogsheeteditListIRN2_AddNew(FuranceId, ListIRN2, ref errorDesc);
        }

        /// <summary>
        /// Adds a list of IRN1 rows under FuranceId. Like the IRN2 list method, it returns the
        /// context's result directly and lets exceptions escape.
        /// </summary>
        public int furchaselogsheeteditListIRN1_AddNew(int FuranceId, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, ref string errorDesc)
        {
            return new FuranceLogSheetDbContext().furchaselogsheeteditListIRN1_AddNew(FuranceId, ListSalesFuranceLogSheetIRN1, ref errorDesc);
        }

        public int CreateNewREJECTIONREASONMaster(string ReasonName, string IsActive,
            string Status, string FinalYear, ref string errorDesc)
        {
            // Adds a rejection reason. No UserID is taken, and the order is IsActive, Status,
            // FinalYear, unlike the masters that put FinalYear before Status. Positional callers
            // must follow this method's own order.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The four strings go to REJECTIONREASON_AddNew in that same order.
                effectedRows = new REJECTIONREASONDbContext().REJECTIONREASON_AddNew(ReasonName, IsActive, Status, FinalYear, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditREJECTIONREASONMaster(int RejectionReasionId, string ReasonName, string IsActive,
            string Status, string FinalYear,  ref string errorDesc)
        {
            // Edits a rejection reason chosen by RejectionReasionId with the same field order.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The id first, then ReasonName, IsActive, Status, FinalYear.
                effectedRows = new REJECTIONREASONDbContext().REJECTIONREASON_Edit(RejectionReasionId, ReasonName, IsActive,
                    Status, FinalYear, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads rejection reasons for the id with no try block.
        /// </summary>
        public List<REJECTIONREASON> GetAllREJECTIONREASONMaster(int RejectionReasionId)
        {
            List<REJECTIONREASON> listmodel = new List<REJECTIONREASON>();
            listmodel = new REJECTIONREASONDbContext().REJECTIONREASON_GetAll(RejectionReasionId);

            return listmodel;
        }


        public int CreateNewMaterailPurchaseInwardMaster(DateTime Date, string VendorName, string UnitName, string Item,
            string Qty, string Rate, string Amount, string Remarks, string IsActive,
            string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Adds a material purchase inward entry. Qty, Rate and Amount are separate strings,
            // and Amount is passed as supplied, not derived here: Qty "10" and Rate "5" sent with
            // Amount "40" go to the context as 40.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The context class is MaterailPurchaseInwardDbCOntext, spelled exactly so.
                // Arguments follow this method's order.
                effectedRows = new MaterailPurchaseInwardDbCOntext().MaterailPurchaseInward_AddNew(Date, VendorName, UnitName,
                     Item, Qty, Rate, Amount, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID, DateTime Date, string VendorName,
            string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks,
            string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Edits the entry chosen by MaterialPurchaseInword_ID. Amount is again sent as given.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The id and Date lead; the remaining values keep the add order.
                effectedRows = new MaterailPurchaseInwardDbCOntext().MaterailPurchaseInward_Edit(MaterialPurchaseInword_ID, Date,
                    VendorName, UnitName,  Item, Qty, Rate, Amount, Remarks, IsActive,
                    UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads purchase inward entries without exception handling.
        /// </summary>
        public List<MaterailPurchaseInward> GetAllMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID)
        {
            List<MaterailPurchaseInward> listmodel = new List<MaterailPurchaseInward>();
            listmodel = new MaterailPurchaseInwardDbCOntext().MaterailPurchaseInward_GetAll(MaterialPurchaseInword_ID);

            return listmodel;
        }

        public int CreateNewOtherMetalIssue(DateTime date,  string NameOfProcess , string UnitName ,string Item ,
            string Qty ,string Remarks ,string IsActive ,string UserID ,string FinalYear ,string Status,
            ref string errorDesc )
        {
            // Adds an other-metal issue entry. Qty is a string and date is the only DateTime.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order to OtherMetalIssue_AddNew.
                effectedRows = new OtherMetalIssueDbContext().OtherMetalIssue_AddNew(date, NameOfProcess, UnitName, Item, Qty,
                    Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // Failure gives -1 plus message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EditOtherMetalIssue(int MetalIssueId,DateTime date, string NameOfProcess, string UnitName, string Item,
            string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Edits the issue entry chosen by MetalIssueId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The id first, then the add fields unchanged in order.
                effectedRows = new OtherMetalIssueDbContext().OtherMetalIssue_Edit(MetalIssueId, date, NameOfProcess, UnitName,
                    Item, Qty, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads issue entries for MetalIssueId with no try block.
        /// </summary>
        public List<OtherMetalIssue> GetAllOtherMetalIssue(int MetalIssueId)
        {
            List<OtherMetalIssue> listmodel = new List<OtherMetalIssue>();
            listmodel = new OtherMetalIssueDbContext().OtherMetalIssue_GetAll(MetalIssueId);

            return listmodel;
        }

        public int CreateNewRejectionEntry(DateTime Date, string UnitName, string ProcessName, string Remarks, string Status,
            string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, int MainId,  
            ref string errorDesc)
        {
            // Adds a rejection entry with a MainId link. In this signature Status comes right
            // after Remarks, before ItemName.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in the same order as the parameters, so Status is the fifth argument.
                effectedRows = new RejectionEntryDbContext().RejectionEntry_AddNew(Date, UnitName, ProcessName,
                    Remarks, Status, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, MainId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int EdiRejectionEntry(int Rejection_Id, DateTime Date, string UnitName, string ProcessName, string Remarks,
            string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, string Status,
            int MainId, ref string errorDesc)
        {
            // EdiRejectionEntry orders its fields differently from the add call: Status moves
            // after FinalYear, just before MainId. A caller reusing the add call's argument order
            // would put values in the wrong parameters without a compile error, since they are all
            // strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Arguments go to RejectionEntry_Edit in this method's own order.
                effectedRows = new RejectionEntryDbContext().RejectionEntry_Edit(Rejection_Id, Date, UnitName, ProcessName,
                    Remarks, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, Status, MainId, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads rejection entries through RejectionEntry_GetAll. Three more reads below use other
        /// context methods and may return different results for the same id.
        /// </summary>
        public List<RejectionEntry> GetAllRejectionEntry(int Rejection_Id)
        {
            List<RejectionEntry> listmodel = new List<RejectionEntry>();
            listmodel = new RejectionEntryDbContext().RejectionEntry_GetAll(Rejection_Id);

            return listmodel;
        }

        /// <summary>
        /// Same input and return type as GetAllRejectionEntry, but calls RejectionEntryget_GetAll.
        /// </summary>
        public List<RejectionEntry> RejectionEntryget_GetAll(int Rejection_Id)
        {
            List<RejectionEntry> listmodel = new List<RejectionEntry>();
            listmodel = new RejectionEntryDbContext().RejectionEntryget_GetAll(Rejection_Id);

            return listmodel;
        }

        /// <summary>
        /// Reads RejactionentryOne rows grouped under a Mainid, the value the add and edit methods
        /// send as MainId.
        /// </summary>
        public List<RejactionentryOne> RejectionEntryMainid_GetAll(int Mainid)
        {
            List<RejactionentryOne> listmodel = new List<RejactionentryOne>();
            listmodel = new RejectionEntryDbContext().RejectionEntryMainid_GetAll(Mainid);
            return listmodel;
        }
        /// <summary>
        /// Another rejection read, using the Sp_RejectionEntrysingle_GetAll context method. There
        /// is no exception handling in any of these reads.
        /// </summary>
        public List<RejectionEntry> Sp_RejectionEntrysingle_GetAll(int Rejection_Id)
        {
            List<RejectionEntry> listmodel = new List<RejectionEntry>();
            listmodel = new RejectionEntryDbContext().Sp_RejectionEntrysingle_GetAll(Rejection_Id);
            return listmodel;
        }

        public int CreateNewCASTINGHARDNES(string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, ref int Casting_Id, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            // Saves a casting hardness header and its item list in one call and returns Casting_Id
            // by ref. Date is a string here, not a DateTime. There is no try block, and errorDesc
            // is passed in uncleared.
            return new CASTINGHARDNESDbContext().CASTINGHARDNES_AddNew(Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status, ref Casting_Id, ListCASTINGHARDNESItems, ref errorDesc);
        }

        public int EditNewCASTINGHARDNES(int Casting_Id, string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            // The edit sends Casting_Id as a plain first argument and the full item list,
            // returning the context's result directly.
            return new CASTINGHARDNESDbContext().CASTINGHARDNES_Edit(Casting_Id, Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status,  ListCASTINGHARDNESItems, ref errorDesc);
        }

        /// <summary>
        /// Reads casting hardness headers for Casting_Id.
        /// </summary>
        public List<CASTINGHARDNES> GetAllCASTINGHARDNES(int Casting_Id)
        {
            List<CASTINGHARDNES> listmodel = new List<CASTINGHARDNES>();
            listmodel = new CASTINGHARDNESDbContext().CASTINGHARDNES_GetAll(Casting_Id);
            return listmodel;
        }

        /// <summary>
        /// Reads casting hardness item rows by item id and parent Casting_Id.
        /// </summary>
        public List<CASTINGHARDNESItems> GetAllCASTINGHARDNESItems(int CastingHardnessItem_ID, int Casting_Id)
        {
            List<CASTINGHARDNESItems> listmodel = new List<CASTINGHARDNESItems>();
            listmodel = new CASTINGHARDNESDbContext().CASTINGHARDNESItems_GetAll(CastingHardnessItem_ID,Casting_Id);
            return listmodel;
        }



        public int CreateNewCASTINGHARDNESItem( int Casting_Id, string Item, string ProductionDate, string TotalProductionpcs,
            string RequiredHardness, string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4,
            string Sample5, string Sample6,
            ref string errorDesc)
        {
            // Adds a single casting hardness item under Casting_Id with six sample readings as
            // strings. There is no Remarks here, though the edit below takes one, and exceptions
            // escape.
            return new CASTINGHARDNESDbContext().CASTINGHARDNESItem_AddNew(Casting_Id, Item, ProductionDate,
                TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo,
                Sample1, Sample2, Sample3, Sample4,Sample5, Sample6, ref errorDesc);
        }
        public int CASTINGHARDNESItem_edit(int CastingHardnessItem_ID, string Item, string ProductionDate, string TotalProductionpcs, string RequiredHardness,
            string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4, string Sample5, string Sample6,
            string Remarks, ref string errorDesc)
        {
            // Edits one item by CastingHardnessItem_ID and adds Remarks after the six samples. It
            // also has no try block.
            return new CASTINGHARDNESDbContext().CASTINGHARDNESItem_edit(CastingHardnessItem_ID, Item, ProductionDate,
                TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo,
                Sample1, Sample2, Sample3, Sample4,Sample5, Sample6, Remarks,ref errorDesc);
        }

        public int CreateNewDespatchEntry(string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks,
            DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Adds a despatch entry. CreatedDate is supplied by the caller, not taken from the
            // clock here, and qty is a string.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order, with CreatedDate after Remarks.
                effectedRows = new DespatchEntryDbContext().DespatchEntry_AddNew(UnitName, date, itemName, qty,
                    VendorName, Remarks, CreatedDate, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        public int EditNewDespatchEntry(int DespatchId, string UnitName, DateTime date, string itemName, string qty,
            string VendorName, string Remarks, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Edits a despatch entry by DespatchId. There is no CreatedDate parameter, so the edit
            // sends no created date.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The id first, then the add fields minus CreatedDate.
                effectedRows = new DespatchEntryDbContext().DespatchEntry_Edit(DespatchId, UnitName, date, itemName, qty,
                    VendorName, Remarks, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads despatch entries without exception handling.
        /// </summary>
        public List<DespatchEntry> GetAllDespatchEntry(int DespatchId)
        {
            List<DespatchEntry> listmodel = new List<DespatchEntry>();
            listmodel = new DespatchEntryDbContext().DespatchEntry_GetAll(DespatchId);
            return listmodel;
        }


        public int CreateNewDisposalEntry(string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks,
            DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Adds a disposal entry with string Qty and Weight and a caller-supplied CreatedDate.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in parameter order to DisposalEntry_AddNew.
                effectedRows = new DisposalEntryDbContext().DisposalEntry_AddNew(UnitName, date, item, Qty, Weight, Remarks,
                    CreatedDate, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        public int EditNewDisposalEntry(int DisposalId,string UnitName, DateTime date, string item, string Qty,string Weight, string Remarks, string IsActive, 
            string UserID, string FinalYear, string Status,
            ref string errorDesc)
        {
            // Edits a disposal entry by DisposalId, again without CreatedDate.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // DisposalId leads; the other values keep the add order.
                effectedRows = new DisposalEntryDbContext().DisposalEntry_Edit(DisposalId, UnitName, date, item, Qty, Weight, Remarks, IsActive, UserID, FinalYear, Status,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads disposal entries for DisposalId with no try block.
        /// </summary>
        public List<DisposalEntry> GetAllDisposalEntry(int DisposalId)
        {
            List<DisposalEntry> listmodel = new List<DisposalEntry>();
            listmodel = new DisposalEntryDbContext().DisposalEntry_GetAll(DisposalId);
            return listmodel;
        }

        //---------------------Routine Metling Planning---------------

        public int DailyMaltingMaster_AddNew(string DocNo, DateTime Date, int Unitid, int Metaltypeid,
            DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks,
            string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty,
            string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty,
            ref int FId, ref string errorDesc)
        {
            // DailyMaltingMaster_AddNew adds a planning header with integer ids for unit, metal
            // type and three operators, plus string material entries. FId comes back by ref just
            // before errorDesc, and DailyMaltingoneMaster_AddNew takes a MaltingplanId for its
            // rows.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // All twenty values and both ref parameters go to the context in this method's
                // order.
                effectedRows = new DailyMaltingPlanningDbContext().DailyMaltingMaster_AddNew(DocNo, Date, Unitid, Metaltypeid,
                    Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks,
                    Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty,
                    Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty,
                    ref FId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. FId keeps any value the context wrote before it threw.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int DailyMaltingMaster_Edit(int Id, string DocNo, DateTime Date, int Unitid, int Metaltypeid,
            DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks,
            string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty,
            string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty,
            ref string errorDesc)
        {
            // Edits the planning header chosen by Id with the same fields and no ref id.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Id first, then the add fields in order.
                effectedRows = new DailyMaltingPlanningDbContext().DailyMaltingMaster_Edit(Id, DocNo, Date, Unitid, Metaltypeid,
                     Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks,
                     Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty,
                     Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty,
                     ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads planning headers, returned as Meltingplanng objects, for Id without exception
        /// handling.
        /// </summary>
        public List<Meltingplanng> DailyMaltingMaster_GetAll(int Id)
        {
            List<Meltingplanng> listmodel = new List<Meltingplanng>();
            listmodel = new DailyMaltingPlanningDbContext().DailyMaltingMaster_GetAll(Id);
            return listmodel;
        }

        //------------------------------One Page 
        public int DailyMaltingoneMaster_AddNew(string DrawingNo,
          int DieoperatorName, int Planqty, int Prodqty,

          int MaltingplanId,
          ref string errorDesc)
        {
            // Adds one planning row under MaltingplanId. DieoperatorName is an int despite its
            // name, so an id, not a name, is what this operation carries.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order, with MaltingplanId last before errorDesc.
                effectedRows = new DailyMaltingPlanningDbContext().DailyMaltingoneMaster_AddNew(DrawingNo,
                 DieoperatorName, Planqty, Prodqty,

                 MaltingplanId,
                  ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads planning rows by parent MaltingplanId and row id Maltingplanning1.
        /// </summary>
        public List<MeltingPlanningone> DailyMaltingoneMaster_GetAll(int MaltingplanId,int Maltingplanning1)
        {
            List<MeltingPlanningone> listmodel = new List<MeltingPlanningone>();
            listmodel = new DailyMaltingPlanningDbContext().DailyMaltingoneMaster_GetAll(MaltingplanId,Maltingplanning1);

            return listmodel;
        }

        public int DailyMaltingoneMaster_Edit(int Maltingplanning1, string DrawingNo,
         int DieoperatorName, int Planqty, int Prodqty,
            ref string errorDesc)
        {
            // Edits the planning row chosen by Maltingplanning1. The parent id is not resent.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Row id first, then the four row fields.
                effectedRows = new DailyMaltingPlanningDbContext().DailyMaltingoneMaster_Edit(Maltingplanning1,DrawingNo,
                 DieoperatorName, Planqty, Prodqty,
                  ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;

        }


        //-----------------End routine matling plainning-----------


        //--------------------------Daily Foundry Productions-----------------

        public int DailyFoundlyProduction_AddNew(DateTime Date, string DocNo, int Unitid, int MetalId,
            int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo,
            int Dieoperatorthree, string Opreading, string Clreading,
            string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight,
            string InwardTurningWeight, string InwardRejectionWeight,
            ref int FpId,string Dieoperatorfour,string Dieoperatorfive,string Dieoperatorsix,
            ref string errorDesc)
        {
            // Adds a daily foundry production header. The ref FpId sits between
            // InwardRejectionWeight and Dieoperatorfour, and Dieoperatorone to three are ints
            // while Dieoperatorfour to six are strings, so the six operator values are not
            // interchangeable by type.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The context receives the arguments in the same mixed order, ref FpId included.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProduction_AddNew(Date, DocNo, Unitid, MetalId,
             Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo,
             Dieoperatorthree,  Opreading, Clreading,
              FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight,
              InwardTurningWeight, InwardRejectionWeight,
              ref FpId,Dieoperatorfour, Dieoperatorfive, Dieoperatorsix,
              ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. FpId keeps any value already written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int  DailyFoundlyProduction_Edit(int FpId, DateTime Date, string DocNo, int Unitid, int MetalId,
            int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo,
            int Dieoperatorthree, string Opreading, string Clreading,
            string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight,
            string InwardTurningWeight, string InwardRejectionWeight,
            string Dieoperatorfour, string Dieoperatorfive, string Dieoperatorsix,
            ref string errorDesc)
        {
            // Edits the header chosen by FpId. Here FpId is the first argument by value, not a
            // ref, and the three string operators follow the inward weights directly.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in this method's order.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProduction_Edit(FpId, Date, DocNo, Unitid, MetalId,
             Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo,
             Dieoperatorthree,  Opreading, Clreading,
              FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight,
              InwardTurningWeight, InwardRejectionWeight, Dieoperatorfour, Dieoperatorfive, Dieoperatorsix,
              ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads foundry production headers for FpId without exception handling.
        /// </summary>
        public List<DailyFoundryproduction> DailyFoundryproduction_GetAll(int FpId)
        {
            List<DailyFoundryproduction> listmodel = new List<DailyFoundryproduction>();
            listmodel = new DailyFoundryProductionDbContext().DailyFoundryproduction_GetAll(FpId);
            return listmodel;
        }


        //-----------one page--------------

        public int DailyFoundlyProductionone_AddNew(int FpId, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs,
            string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight,
            string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc,
            string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo ,
            int MetalgradId,string Atb, string Atbqty,
            ref string errorDesc)
        {
            // Adds a heat row under FpId. Most readings are strings; MetalgradId is the one int
            // among the values, placed after RejectionNo.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order, ending with MetalgradId, Atb and Atbqty.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductionone_AddNew(FpId, HeatNo, AlloyIngotWeight, AlloyIngotPcs, 
              RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight, 
              PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc,
              Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo ,MetalgradId, Atb, Atbqty,
            ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int DailyFoundlyProductionone_Edit(int FqId1, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs,
            string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight,
            string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc,
            string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo,
            int MetalgradId, string Atb, string Atbqty,
           ref string errorDesc)
        {
            // Edits a heat row by FqId1 with the add fields and no parent id.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // FqId1 first, the rest in add order.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductionone_Edit(FqId1, HeatNo, AlloyIngotWeight, AlloyIngotPcs,
              RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight,
              PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc,
              Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo, MetalgradId, Atb, Atbqty,
             ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        /// <summary>
        /// Reads heat rows by row id FqId1 and parent FpId.
        /// </summary>
        public List<DailyFoundryproductionone> DailyFoundryproductionone_GetAll(int FqId1, int FpId)
        {
            List<DailyFoundryproductionone> listmodel = new List<DailyFoundryproductionone>();
            listmodel = new DailyFoundryProductionDbContext().DailyFoundryproductionone_GetAll(FqId1,FpId);
            return listmodel;
        }


        //------------- Two page----
        public int DailyFoundlyProductiontwo_AddNew(int FpId, string HeatNo, string InsertCorner, int ItemNo,
            string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason,
             ref string errorDesc)
        {
            // Adds a second-kind row under FpId. ItemNo is an int while the piece counts and
            // weights are strings.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                // Forwarded in parameter order.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductiontwo_AddNew(FpId, HeatNo, InsertCorner, ItemNo,
                 NoofPcs, WeightInKg, RejectionPcs, No, Reason,
               ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int DailyFoundlyProductiontwo_Edit(int FqId2, string HeatNo, string InsertCorner, int ItemNo,
            string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason,
             ref string errorDesc)
        {
            // Edits that row by FqId2.
            int effectedRows = 0;
            errorDesc = "";
            try
            {
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductiontwo_Edit(FqId2, HeatNo, InsertCorner, ItemNo,
                 NoofPcs, WeightInKg, RejectionPcs, No, Reason,
               ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads those rows by FqId2 and FpId.
        /// </summary>
        public List<DailyFoundryproductiontwo> DailyFoundryproductiontwo_GetAll(int FqId2, int FpId)
        {
            List<DailyFoundryproductiontwo> listmodel = new List<DailyFoundryproductiontwo>();
            listmodel = new DailyFoundryProductionDbContext().DailyFoundryproductiontwo_GetAll(FqId2,FpId);
            return listmodel;
        }

        //-------three page

        public int DailyFoundlyProductionthree_AddNew(int FpId, string HeatNo, string DgasStartTime, string DgasEndTime,
             ref string errorDesc)
        {
            // Adds a degassing row under FpId. The start and end times are strings, so no time
            // arithmetic or ordering check happens here.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded unchanged to DailyFoundlyProductionthree_AddNew.
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductionthree_AddNew(FpId, HeatNo,
                    DgasStartTime, DgasEndTime, 
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int DailyFoundlyProductionthree_Edit(int Id, string HeatNo, string DgasStartTime, string DgasEndTime,
            ref string errorDesc)
        {
            // Edits a degassing row by Id.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new DailyFoundryProductionDbContext().DailyFoundlyProductionthree_Edit(Id, HeatNo,
                    DgasStartTime, DgasEndTime,
                    ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads degassing rows by Id and FpId, with no try block.
        /// </summary>
        public List<DailyFoundryproductionthree> DailyFoundryproductionthree_GetAll(int Id, int FpId)
        {
            List<DailyFoundryproductionthree> listmodel = new List<DailyFoundryproductionthree>();
            listmodel = new DailyFoundryProductionDbContext().DailyFoundryproductionthree_GetAll(Id,FpId);
            return listmodel;
        }

        //-------------end Daily Foundry productions---------


        //-------------- Daily HeatTreatment Productions---------

        public int HeatTreatment_AddNew(string DocNo, int Metaltype, DateTime Date,string DrawingNo,string Noofpcs,
            string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle,
            string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // Adds a heat treatment entry in one call. No ref id and no detail rows belong to it
            // here. Metaltype is an int; Noofpcs, wtg and the cycle times are strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The fifteen values are forwarded in parameter order.
                effectedRows = new HeatTreatmentDbContext().HeatTreatment_AddNew(DocNo,Metaltype,Date,DrawingNo, Noofpcs, wtg,
                    Typeofcycle,Tempsetting,Sokinghour,SokingMinutes,Startcycle, Finishcycle,
                    TotalHours,Quenchingtypeof,Remarks, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int HeatTreatment_EditNew(int HeatId,string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs,
            string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle,
            string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // Edits the entry chosen by HeatId with the same fields.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // HeatId first, then the add fields.
                effectedRows = new HeatTreatmentDbContext().HeatTreatment_EditNew(HeatId, DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg,
                    Typeofcycle, Tempsetting, Sokinghour, SokingMinutes, Startcycle, Finishcycle,
                    TotalHours, Quenchingtypeof, Remarks, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
  /// <summary>
  /// Reads heat treatment entries for HeatId without exception handling.
  /// </summary>
  public List<HeatTreatment> HeatTreatment_GetAll(int HeatId)
        {
            List<HeatTreatment> listmodel = new List<HeatTreatment>();
            listmodel = new HeatTreatmentDbContext().HeatTreatment_GetAll(HeatId);
            return listmodel;
        }

        //----------------End Daily Heattreatments----------

        //----------------CNC machine----------------------

        public int Cncmachine_AddNew(string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift,
            ref int Cmpid,int MachinMasterId, ref string errorDesc)
        {
            // Adds a CNC machine production header. dayShift and NightShift are ints, and Cmpid
            // comes back by ref before MachinMasterId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The arguments go in the same order, so the ref sits in the middle of the context
                // call too.
                effectedRows = new CncMachineDbContext().Cncmachine_AddNew(DocNo, MetalType, Date, dayShift, NightShift,
                    ref Cmpid, MachinMasterId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. Cmpid keeps any value already written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Cncmachine_Edit(int CncId,string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift,
            int MachinMasterId,  ref string errorDesc)
        {
            // Edits the header chosen by CncId, with MachinMasterId as a plain argument.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // CncId first, then the add fields without the ref.
                effectedRows = new CncMachineDbContext().Cncmachine_Edit(CncId, DocNo, MetalType, Date, dayShift, NightShift,
                    MachinMasterId, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        /// <summary>
        /// Adds a CNC production row under CncId. DrawingNo and JobTitle are ints and the other
        /// twenty-three values are strings. The dimensions run RequiredDimensions to three, then
        /// ActualDimensions, and only later RequiredDimensionsfour, five and the remaining actual
        /// dimensions.
        /// </summary>
        public int Cncmachineone_AddNew(int CncId, string TimeFromTo, int DrawingNo, string OperatorName,
            int JobTitle, string CycleTimeMachin, string CycleTimeClamp,
            string TotalTime, string TargetQuantity, string TargetActual, string Remarks,
            string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions,
            string ReadingOpening, string ReadingClosing, string TotalReading,
            string TimeFromEnd, string CycleTotalTime,
            string RequiredDimensionsfour, string RequiredDimensionsfive,
            string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive,
          ref string errorDesc)
        {
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The context call keeps that split dimension order exactly, so adding a field
                // means changing its position in both lists.
                effectedRows = new CncMachineDbContext().Cncmachineone_AddNew(CncId, TimeFromTo, DrawingNo, OperatorName,
                    JobTitle, CycleTimeMachin, CycleTimeClamp,
                    TotalTime, TargetQuantity, TargetActual, Remarks,
                    RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions,
                    ReadingOpening, ReadingClosing, TotalReading,
                    TimeFromEnd, CycleTotalTime,
                    RequiredDimensionsfour, RequiredDimensionsfive,
                    ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive,
                 ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Cncmachineone_Edit(int CncId1,string TimeFromTo, int DrawingNo, string OperatorName,
          int JobTitle, string CycleTimeMachin, string CycleTimeClamp,
          string TotalTime, string TargetQuantity, string TargetActual, string Remarks,
          string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions,
          string ReadingOpening, string ReadingClosing, string TotalReading,
          string TimeFromEnd, string CycleTotalTime,
          string RequiredDimensionsfour, string RequiredDimensionsfive,
          string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive,
        ref string errorDesc)
        {
            // Edits a CNC production row by CncId1 with the same field order as the add call.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // CncId1 replaces the parent id at the front; the rest match the add call.
                effectedRows = new CncMachineDbContext().Cncmachineone_Edit(CncId1, TimeFromTo, DrawingNo, OperatorName,
                    JobTitle, CycleTimeMachin, CycleTimeClamp,
                    TotalTime, TargetQuantity, TargetActual, Remarks,
                    RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions,
                    ReadingOpening, ReadingClosing, TotalReading,
                    TimeFromEnd, CycleTotalTime,
                    RequiredDimensionsfour, RequiredDimensionsfive,
                    ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive,
                 ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Cncmachinetwo_AddNew(int CncId, string ToolType,
            string InsertCorner,string Insert,string Make,string Reason,
          ref string errorDesc)
        {
            // Adds a tooling row under CncId, with tool type, insert details, make and reason as
            // strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in parameter order.
                effectedRows = new CncMachineDbContext().Cncmachinetwo_AddNew(CncId, ToolType, InsertCorner, Insert, Make, Reason,
                 ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Cncmachinetwo_Edit(int CncId2, string ToolType,
          string InsertCorner, string Insert, string Make, string Reason,
        ref string errorDesc)
        {
            // Edits a tooling row by CncId2.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new CncMachineDbContext().Cncmachinetwo_Edit(CncId2, ToolType, InsertCorner, Insert, Make, Reason,
                 ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        /// <summary>
        /// Reads CNC headers for CncId. An exception escapes.
        /// </summary>
        public List<CncMachinProduction> CncMachinProduction_GetAll(int CncId)
        {
            List<CncMachinProduction> listmodel = new List<CncMachinProduction>();
            listmodel = new CncMachineDbContext().CncMachinProduction_GetAll(CncId);
            return listmodel;
        }

        /// <summary>
        /// Reads production rows by CncId1 and parent CncId.
        /// </summary>
        public List<CncMachinProductionOne> CncMachinProductionOne_GetAll(int CncId1, int CncId)
        {
            List<CncMachinProductionOne> listmodel = new List<CncMachinProductionOne>();
            listmodel = new CncMachineDbContext().CncMachinProductionOne_GetAll(CncId1,CncId);
            return listmodel;
        }

        /// <summary>
        /// Reads tooling rows by CncId2 and parent CncId.
        /// </summary>
        public List<CncMachinProductiontwo> CncMachinProductiontwo_GetAll(int CncId2, int CncId)
        {
            List<CncMachinProductiontwo> listmodel = new List<CncMachinProductiontwo>();
            listmodel = new CncMachineDbContext().CncMachinProductiontwo_GetAll(CncId2, CncId);
            return listmodel;
        }

        //-------------End CNc Machine

        //--------------Hardness record

        public int Hardness_AddNew(string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast,
            string MateriyalGrade, int DrawingNo,string LotQty, string Remarks, ref int HrId, ref string errorDesc)
        {
            // Adds a hardness record and returns HrId by ref. DrawingNo and MetalType are ints,
            // LotQty a string. HardnessLotQty_AddNew takes an HrId for its lot rows.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order with ref HrId just before errorDesc.
                effectedRows = new HardnessRecordDbContext().Hardness_AddNew(DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast,
              MateriyalGrade, DrawingNo, LotQty, Remarks, ref HrId,ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. HrId keeps any value already written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Hardness_EditNew(int HrId, string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast,
         string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref string errorDesc)
        {
            // Edits the hardness record chosen by HrId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // HrId first by value, then the add fields.
                effectedRows = new HardnessRecordDbContext().Hardness_EditNew(HrId, DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast,
              MateriyalGrade, DrawingNo, LotQty, Remarks, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int HardnessLotQty_AddNew(string PerLotQty, string HardnesObtain, int HrId, ref string errorDesc)
        {
            // Adds a lot row with the parent HrId placed last, after the two strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded unchanged.
                effectedRows = new HardnessRecordDbContext().HardnessLotQty_AddNew(PerLotQty, HardnesObtain,  HrId,  ref errorDesc);

            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int HardnessLotQty_Edit(int HlId,string PerLotQty, string HardnesObtain, ref string errorDesc)
        {
            // Edits a lot row by HlId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new HardnessRecordDbContext().HardnessLotQty_Edit(HlId,PerLotQty, HardnesObtain, ref errorDesc);

            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        /// <summary>
        /// Reads hardness records for HrId with no try block.
        /// </summary>
        public List<HardnessRecord> HardnessRecord_GetAll(int HrId)
        {
            List<HardnessRecord> listmodel = new List<HardnessRecord>();
            listmodel = new HardnessRecordDbContext().HardnessRecord_GetAll( HrId);
            return listmodel;
        }

        /// <summary>
        /// Reads lot rows by HlId and parent HrId.
        /// </summary>
        public List<HardnessLotQty> HardnessLotQty_GetAll(int HlId, int HrId)
        {
            List<HardnessLotQty> listmodel = new List<HardnessLotQty>();
            listmodel = new HardnessRecordDbContext().HardnessLotQty_GetAll( HlId,HrId);
            return listmodel;
        }

        //----------End Hardness---------

        //------Anodiszing

        public int Anodiszing_AddNew(int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid,
            string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading,
           ref int Anodiszingid, ref string errorDesc)
        {
            // Adds an anodising header. Chemical and energy readings are strings and Metaltype is
            // an int. Anodiszingid comes back by ref, and Anodiszingone_AddNew takes that kind of
            // id for its rows.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order, with ref Anodiszingid before errorDesc.
                effectedRows = new AnodiszingDbContext().Anodiszing_AddNew(Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid,
             Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading, ref Anodiszingid, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. Anodiszingid keeps any value already written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Anodiszingone_AddNew(int Anodiszingid, string StartTime, string FinishTime, string Temp, string Qty,string WeightPerPices,
            string ThicknessMicron ,string OkPices, string Rework, string Remark,
           ref string errorDesc)
        {
            // Adds an anodising row under Anodiszingid. Quantities, thickness and piece counts are
            // strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in parameter order.
                effectedRows = new AnodiszingDbContext().Anodiszingone_AddNew(Anodiszingid, StartTime, FinishTime, Temp, Qty, WeightPerPices,
                   ThicknessMicron , OkPices, Rework, Remark, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Anodiszingone_Edit(int Anodiszingidone, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices,
            string ThicknessMicron, string OkPices, string Rework, string Remark,
         ref string errorDesc)
        {
            // Edits an anodising row by Anodiszingidone.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new AnodiszingDbContext().Anodiszingone_Edit(Anodiszingidone, StartTime, FinishTime, Temp, Qty, WeightPerPices,
                   ThicknessMicron, OkPices, Rework, Remark, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        public int Anodiszing_Edit(int Anodiszingidone, int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, 
            string SulphuricAcid, string Nitricacid, string CausticSoda,
            string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading,
                ref string errorDesc)
        {
            // Edits the anodising header. Its first parameter is also named Anodiszingidone and is
            // sent as Anodiszing_Edit's first argument, so the caller supplies the header's id in
            // that position.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The header fields follow in add order, without the ref.
                effectedRows = new AnodiszingDbContext().Anodiszing_Edit(Anodiszingidone, Metaltype, Date, Aluwire, Titaniumbolts, Dmwater,
             SulphuricAcid, Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        /// <summary>
        /// Reads anodising headers through Anodiszing_GetAlll, spelled with three l's on both
        /// sides.
        /// </summary>
        public List<Anodiszing> Anodiszing_GetAlll(int Anodiszingid)
        {
            List<Anodiszing> listmodel = new List<Anodiszing>();
            listmodel = new AnodiszingDbContext().Anodiszing_GetAlll(Anodiszingid);
            return listmodel;

        }

        /// <summary>
        /// Reads anodising rows by row id and parent header id.
        /// </summary>
        public List<Anodiszingone> Anodiszingone_GetAll(int Anodiszingidone,int Anodiszingid)
        {
            List<Anodiszingone> listmodel = new List<Anodiszingone>();
            listmodel = new AnodiszingDbContext().Anodiszingone_GetAll(Anodiszingidone,Anodiszingid);
            return listmodel;

        }
        //--------------End Anodiszing
        //----Galvaniz

        public int Galvaniz_AddNew(string DocNo,int MetalType, DateTime Date, string furancestarttime, string furancemelttime, 
            string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops,
            string energymtroread, string energymtrmeltread, string cread,
            ref int GalvanizId, 
            ref string errorDesc)
        {
            // Adds a galvanising header with furnace times, temperatures and meter readings as
            // strings. GalvanizId returns by ref for the production, breakdown and material stock
            // rows below.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order with ref GalvanizId before errorDesc.
                effectedRows = new GalvanizDbContext().Galvaniz_AddNew(DocNo, MetalType, Date, furancestarttime, furancemelttime,
              stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops,
              energymtroread, energymtrmeltread, cread,
              ref GalvanizId, ref errorDesc);
            }
            catch (Exception ex)
            {
                // An exception becomes -1. GalvanizId keeps any value already written.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Galvaniz_Edit(int GalvanizId, string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime,
          string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops,
          string energymtroread, string energymtrmeltread, string cread,
            ref string errorDesc)
        {
            // Edits the header chosen by GalvanizId, sent first by value.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The rest follow in add order.
                effectedRows = new GalvanizDbContext().Galvaniz_Edit(GalvanizId, DocNo, MetalType, Date, furancestarttime, furancemelttime,
              stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops,
              energymtroread, energymtrmeltread, cread,
              ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        /// <summary>
        /// Reads galvanising headers for GalvanizId, with no try block.
        /// </summary>
        public List<Galvaniz> Galvaniz_GetAll(int GalvanizId)
        {
            List<Galvaniz> listmodel = new List<Galvaniz>();
            listmodel = new GalvanizDbContext().Galvaniz_GetAll(GalvanizId);
            return listmodel;

        }

        //----production
        public int Galvanizproduction_AddNew(int DrawingNo,string Qty,string mcweight, string glweight, string coatingthickness,
            int GalvanizId, ref string errorDesc)
        {
            // Adds a production row. The parent GalvanizId comes last, after DrawingNo (an int)
            // and the string weights.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in parameter order.
                effectedRows = new GalvanizDbContext().Galvanizproduction_AddNew(DrawingNo, Qty, mcweight, glweight, coatingthickness,
              GalvanizId, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Galvanizproduction_Edit(int GalvanizproductId, int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness,
           ref string errorDesc)
        {
            // Edits a production row by GalvanizproductId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new GalvanizDbContext().Galvanizproduction_Edit( GalvanizproductId, DrawingNo, Qty, mcweight, glweight,
                    coatingthickness, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads production rows by row id and GalvanizId.
        /// </summary>
        public List<production> production_GetAll(int GalvanizproductId, int GalvanizId)
        {
            List<production> listmodel = new List<production>();
            listmodel = new GalvanizDbContext().production_GetAll(GalvanizproductId,GalvanizId);
            return listmodel;

        }

        //------Breckdown
        public int Galvanizbreckdown_AddNew(int GalvanizId, string Starttime, string StopTime, string Reason, string partchange,
           ref string errorDesc)
        {
            // Adds a breakdown row under GalvanizId. Start and stop times are strings, so their
            // order is not checked here.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded unchanged.
                effectedRows = new GalvanizDbContext().Galvanizbreckdown_AddNew(GalvanizId, Starttime, StopTime, Reason, partchange,
             ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Galvanizbreckdown_Edit(int GalvanizbreakkId, string Starttime, string StopTime, string Reason, string partchange,
             ref string errorDesc)
        {
            // Edits a breakdown row by GalvanizbreakkId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new GalvanizDbContext().Galvanizbreckdown_Edit(GalvanizbreakkId, Starttime, StopTime, Reason, partchange,
             ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        /// <summary>
        /// Reads breakdown rows by row id and parent.
        /// </summary>
        public List<breckdown> breckdown_GetAll(int GalvanizbreakkId, int GalvanizId)
        {
            List<breckdown> listmodel = new List<breckdown>();
            listmodel = new GalvanizDbContext().breckdown_GetAll(GalvanizbreakkId, GalvanizId);
            return listmodel;

        }

        //-------materialstock

        public int materialstock_AddNew(int GalvanizId,string Itemname , string received , string issue, 
            ref string errorDesc)
        {
            // Adds a material stock row under GalvanizId. received and issue are strings, and no
            // balance is computed here.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in parameter order.
                effectedRows = new GalvanizDbContext().materialstock_AddNew(GalvanizId, Itemname, received, issue, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int materialstock_Edit(int GalvanizMaterialId,string Itemname , string received, string issue, ref string errorDesc)
        {
            // Edits a material stock row by GalvanizMaterialId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new GalvanizDbContext().materialstock_Edit(GalvanizMaterialId,Itemname, received, issue,  ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        /// <summary>
        /// Reads stock rows through materiyalstock_GetAll, spelled as written.
        /// </summary>
        public List<materiyalstock> materiyalstock_GetAll( int GalvanizMaterialId, int GalvanizId)
        {
            List<materiyalstock> listmodel = new List<materiyalstock>();
            listmodel = new GalvanizDbContext().materiyalstock_GetAll(GalvanizMaterialId, GalvanizId);
            return listmodel;

        }
        //--------User reight-----------------------------
        public int Userreight_AddNew(int EmployId,  string ItemTypeMaster,  string MetalMaster , string MetalGradeMaster , 
        string ShiftMaster  , string ProductionUnitMaster  ,  string StageProcessMaster  , string RejectionReasonMaster  ,
        string ItemMaster  ,  string CustomerMaster  ,  string EmployeeMaster  ,  string VendorMaster  ,  string ChangePassword  , 
         string HeatTreatment  ,  string DailyFoundryProduction  ,  string MeltingPlanning  ,  string MaterialPurchaseInward  , 
          string OrderIRNForProductionPlaning  ,  string OtherMetalIssue  ,  string FuranceLogSheet  ,  string CastingHardness  , 
           string RejectionEntry  ,  string DisposalEntry  ,  string DespatchEntry  ,  string IRNforProductionPlaning  , 
          string IRNeightCastingHardness  ,  string IRNoneFurnaceLogSheet  ,  string IRNtwoFurnaceLogSheet  ,  string IRNsixPageone ,
           string IRNsixPagetwo  ,  string IRNnineRejectionEntry ,  string DailyProductionSummary  , string materialIssue , string IrnsevenDailyItemSummary,
           string CastingMonth, string DespatchReport, string MonthStocktotalUnit,
         ref string errorDesc)
        {
            // Adds the rights for one employee as thirty-six string flags, one per screen or
            // report, after EmployId. The flags travel positionally, so adding a flag means
            // inserting it at the same place in this signature, its interface and the context
            // call.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The flags go to Userreight_AddNew in parameter order. A flag shifted by one
                // place here would land in a neighbouring flag's parameter without a compile
                // error, since all of them are strings.
                effectedRows = new UserReightsDbContext().Userreight_AddNew(EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster,
                     ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster,
                     ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword,
                     HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward,
                     OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness,
                     RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning,
                     IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone,
                     IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary,CastingMonth, DespatchReport, MonthStocktotalUnit,
                     ref errorDesc);



            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int Userreight_EditNew(int Id, int EmployId,  string ItemTypeMaster, string MetalMaster , string MetalGradeMaster , 
        string ShiftMaster  , string ProductionUnitMaster  ,  string StageProcessMaster  , string RejectionReasonMaster  ,
        string ItemMaster  ,  string CustomerMaster  ,  string EmployeeMaster  ,  string VendorMaster  ,  string ChangePassword  , 
         string HeatTreatment  ,  string DailyFoundryProduction  ,  string MeltingPlanning  ,  string MaterialPurchaseInward  , 
          string OrderIRNForProductionPlaning  ,  string OtherMetalIssue  ,  string FuranceLogSheet  ,  string CastingHardness  , 
           string RejectionEntry  ,  string DisposalEntry  ,  string DespatchEntry  ,  string IRNforProductionPlaning  , 
          string IRNeightCastingHardness  ,  string IRNoneFurnaceLogSheet  ,  string IRNtwoFurnaceLogSheet  ,  string IRNsixPageone ,
           string IRNsixPagetwo  ,  string IRNnineRejectionEntry ,  string DailyProductionSummary  , string materialIssue , string IrnsevenDailyItemSummary,
           string CastingMonth, string DespatchReport, string MonthStocktotalUnit,
         ref string errorDesc)
        {
            // Edits a rights record. It takes both the record Id and EmployId, then the same
            // thirty-six flags in the same order.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Id and EmployId lead the call; the flags follow in add order.
                effectedRows = new UserReightsDbContext().Userreight_EditNew(Id, EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster,
                     ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster,
                     ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword,
                     HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward,
                     OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness,
                     RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning,
                     IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone,
                     IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary,CastingMonth,DespatchReport,MonthStocktotalUnit,
                     ref errorDesc);



            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        /// <summary>
        /// Reads rights by EmployId. UserRight_GetAlluser below reads by the record Id instead.
        /// </summary>
        public List<UserRight> UserRight_GetAll(int EmployId )
        {
            List<UserRight> listmodel = new List<UserRight>();
            listmodel = new UserReightsDbContext().UserRight_GetAll(EmployId);
            return listmodel;

        }
        /// <summary>
        /// Reads rights by the rights record Id, through a separate context method.
        /// </summary>
        public List<UserRight> UserRight_GetAlluser(int Id)
        {
            List<UserRight> listmodel = new List<UserRight>();
            listmodel = new UserReightsDbContext().UserRight_GetAlluser(Id);
            return listmodel;

        }


        //-----------Machine type master----------
        public int MachinTypeMaster_AddNew(string MachineType, ref string errorDesc)
        {
            // Adds a machine type from one string.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded to MachinTypeMasterDbContext.
                effectedRows = new MachinTypeMasterDbContext().MachinTypeMaster_AddNew(MachineType,  ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int MachinTypeMaster_Edit(int Id, string MachineType, ref string errorDesc)
        {
            // Edits a machine type by Id.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new MachinTypeMasterDbContext().MachinTypeMaster_Edit(Id, MachineType, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        /// <summary>
        /// Reads machine types for Id with no try block.
        /// </summary>
        public List<MachinTypeMaster> MachinTypeMaster_GetAll(int Id)
        {
            List<MachinTypeMaster> listmodel = new List<MachinTypeMaster>();
            listmodel = new MachinTypeMasterDbContext().MachinTypeMaster_GetAll( Id);
            return listmodel;

        }

        //-----------Machine Master---


        public int MachinMaster_AddNew(int MachinTypeId,string MachinName, ref string errorDesc)
        {
            // Adds a machine under the machine type given by MachinTypeId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // Forwarded in order.
                effectedRows = new MachinMasterDbContext().MachinMaster_AddNew(MachinTypeId, MachinName, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int MachinMaster_Edit(int Id, int MachinTypeId, string MachinName, ref string errorDesc)
        {
            // Edits a machine by Id and can also change its MachinTypeId.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new MachinMasterDbContext().MachinMaster_Edit(Id, MachinTypeId, MachinName, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }



        /// <summary>
        /// Reads machines for Id.
        /// </summary>
        public List<MachinMaster> MachinMaster_GetAll(int Id)
        {
            List<MachinMaster> listmodel = new List<MachinMaster>();
            listmodel = new MachinMasterDbContext().MachinMaster_GetAll(Id);
            return listmodel;

        }
        //----------Drow item master

        public int DrawingItemMaster_AddNew(int ItemId, int MachinMasterId, int StageProcessId,
            string MachineTime,string ClampintTime,
            ref string errorDesc)
        {
            // Adds a drawing item link between an item, a machine and a stage of process, with
            // machine and clamping times as strings.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                // The three ids and two times are forwarded in parameter order.
                effectedRows = new DrawingItemMasterDbContext().DrawingItemMaster_AddNew(ItemId, MachinMasterId, StageProcessId,
           MachineTime, ClampintTime, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }

        public int DrawingItemMaster_Edit(int Id, int ItemId, int MachinMasterId, int StageProcessId,
          string MachineTime, string ClampintTime,
            ref string errorDesc)
        {
            // Edits the drawing item chosen by Id.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new DrawingItemMasterDbContext().DrawingItemMaster_Edit(Id,ItemId, MachinMasterId, StageProcessId,
           MachineTime, ClampintTime, ref errorDesc);
            }
            catch (Exception ex)
            {
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        /// <summary>
        /// Reads drawing items for Id without exception handling.
        /// </summary>
        public List<DrawingItemMaster> DrawingItemMaster_GetAll(int Id)
        {
            List<DrawingItemMaster> listmodel = new List<DrawingItemMaster>();
            listmodel = new DrawingItemMasterDbContext().DrawingItemMaster_GetAll(Id);
            return listmodel;

        }

        //----------End Drow item-----


        //-----Die Master------
        public List<DieMasterList> DieMaster_GetAll()
        {
            // DieMaster_GetAll is the only read here that takes no filter argument. It returns the
            // context's list as is, and an exception escapes.
            List<DieMasterList> listmodel = new List<DieMasterList>();
            listmodel = new DieMasterDbContext().DieMaster_GetAll();
            return listmodel;

        }

        public DieMasterRequestModel DieMaster_GetOne(int DieMasterId)
        {
            // Reads a single DieMasterRequestModel by DieMasterId instead of a list. The object
            // returned is whatever the context produces.
            DieMasterRequestModel dieMasterRequestModel = new DieMasterRequestModel();
            dieMasterRequestModel = new DieMasterDbContext().DieMaster_GetOne(DieMasterId);
            return dieMasterRequestModel;

        }

        public int DieMaster_Insert(DieMasterRequestModel dieMasterRequestModel, ref string errorDesc)
        {
            // DieMaster_Insert takes one whole model object instead of separate fields, so adding
            // a die field changes the model class and not this signature.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new DieMasterDbContext().DieMaster_Insert(dieMasterRequestModel, ref errorDesc);

                // Returning here on success means the return after the catch block is reached only
                // when the context threw.
                return effectedRows;
            }
            catch (Exception ex)
            {
                // An exception becomes -1 with its message, as in the field-based methods.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }


        public int DieMaster_Update(DieMasterRequestModel dieMasterRequestModel, ref string errorDesc)
        {
            // DieMaster_Update sends the full model to the context, so every field the model
            // carries goes with the update.
            int effectedRows = 0;
            errorDesc = "";

            try
            {
                effectedRows = new DieMasterDbContext().DieMaster_Update(dieMasterRequestModel,  ref errorDesc);

                // The success path returns inside the try block, as in DieMaster_Insert.
                return effectedRows;
            }
            catch (Exception ex)
            {
                // A failed update is reported as -1 plus the message.
                effectedRows = -1;
                errorDesc = ex.Message;
            }
            return effectedRows;
        }
        //-----End Die Master----




        //--------------------------------------End-------------------------------

    }
}
