/*
 * Reads and writes die master records through SQL Server stored procedures instead of queries
 * generated by Entity Framework. The constructor turns off database initialization and points the
 * connection at a configured string, so every method runs against a schema that must already
 * exist. The read methods map result columns onto DieMasterList or DieMasterRequestModel. The
 * insert and update methods turn each field of a DieMasterRequestModel into a stored-procedure
 * argument and read back one number from the first row.
 */
using CaltaDex;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    public class DieMasterDbContext : DbContext
    {
        public DieMasterDbContext()
        {
            // Passing null as the initializer stops Entity Framework from creating or checking the
            // schema on first use, so the tables and procedures must already be in place.
            Database.SetInitializer<DieMasterDbContext>(null);
            // The connection string is read from the config entry named LORVENEXConnectionStrings;
            // if that entry is absent, the indexer returns null and this line throws when the
            // context is constructed.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<DieMasterRequestModel> DieMasters { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Inserts, updates and deletes of tracked DieMasterRequestModel entities go to stored
            // procedures when SaveChanges runs; the methods below call their procedures directly
            // and do not use this mapping.
            modelBuilder.Entity<DieMasterRequestModel>().MapToStoredProcedures();
        }

        public virtual List<DieMasterList> DieMaster_GetAll()
        {
            // The bare procedure name is sent as the command text, and SQL Server runs it as a
            // procedure call; columns are matched to DieMasterList properties by name, and an
            // empty result gives an empty list.
            return Database.SqlQuery<DieMasterList>("sp_DieMaster_GetAll").ToList();
        }

        public virtual DieMasterRequestModel DieMaster_GetOne(int DieMasterId)
        {
            var DieMasterIdParam = new SqlParameter("@DieMasterId", DieMasterId);
            // Returns null when the procedure yields no row, and only the first row when it yields
            // several.
            return Database.SqlQuery<DieMasterRequestModel>("sp_DieMaster_GetOne @DieMasterId", DieMasterIdParam).FirstOrDefault();
        }

        public virtual int DieMaster_Insert(DieMasterRequestModel dieMasterRequestModel, ref string errorDesc)
        {
            errorDesc = "";
            // Each nullable field becomes DBNull.Value when it is null, because a SqlParameter
            // whose value is null is left out of the call instead of being passed as SQL NULL.
            var drawingNoParam = new SqlParameter("@DrawingNo", dieMasterRequestModel.DrawingNo ?? (object)System.DBNull.Value);
            var dieTypeIdParam = new SqlParameter("@DieTypeId", dieMasterRequestModel.DieTypeId ?? (object)System.DBNull.Value);
            var metalGradeIdParam = new SqlParameter("@MetalGradeId", dieMasterRequestModel.MetalGradeId ?? (object)System.DBNull.Value);
            var noOfCavitiesParam = new SqlParameter("@NoOfCavities", dieMasterRequestModel.NoOfCavities ?? (object)System.DBNull.Value);
            var coreTypeIdParam = new SqlParameter("@CoreTypeId", dieMasterRequestModel.CoreTypeId ?? (object)System.DBNull.Value);
            var castingWeightParam = new SqlParameter("@CastingWeight", dieMasterRequestModel.CastingWeight ?? (object)System.DBNull.Value);
            var netWeightParam = new SqlParameter("@NetWeight", dieMasterRequestModel.NetWeight ?? (object)System.DBNull.Value);
            var finishWeightParam = new SqlParameter("@FinishWeight", dieMasterRequestModel.FinishWeight ?? (object)System.DBNull.Value);
            var surfaceTreatmentParam = new SqlParameter("@SurfaceTreatment", dieMasterRequestModel.SurfaceTreatment ?? (object)System.DBNull.Value);
            // The two flags are typed as bit explicitly, so their SQL type is not inferred from
            // the value.
            var heatTreatmentParam = new SqlParameter("@HeatTreatment", System.Data.SqlDbType.Bit) { Value = dieMasterRequestModel.HeatTreatment };
            var anodizingParam = new SqlParameter("@Anodizing", System.Data.SqlDbType.Bit) { Value = dieMasterRequestModel.Anodizing };
            // Special tests are joined into one comma-separated value, so a list holding 3 and 7
            // is sent as "3,7"; a null or empty list sends NULL, not an empty string.
            var specialTestParam = new SqlParameter("@SpecialTest", dieMasterRequestModel.SpecialTest != null && dieMasterRequestModel.SpecialTest.Any() ? string.Join(",", dieMasterRequestModel.SpecialTest) : (object)System.DBNull.Value);
            var createdByParam = new SqlParameter("@CreatedBy", dieMasterRequestModel.CreatedBy ?? (object)System.DBNull.Value);

            // The placeholders are positional, so their order must match the procedure's parameter
            // list. The first column of the first row is read as decimal and converted to int, so
            // 42m becomes 42; if no row comes back, FirstOrDefault yields 0m and the method
            // returns 0.
            return System.Convert.ToInt32(Database.SqlQuery<decimal>("EXEC sp_DieMaster_Insert @DrawingNo, @DieTypeId, @MetalGradeId, @NoOfCavities, @CoreTypeId, @CastingWeight, @NetWeight, @FinishWeight, @SurfaceTreatment, @HeatTreatment, @Anodizing, @SpecialTest, @CreatedBy", drawingNoParam, dieTypeIdParam, metalGradeIdParam, noOfCavitiesParam, coreTypeIdParam, castingWeightParam, netWeightParam, finishWeightParam, surfaceTreatmentParam, heatTreatmentParam, anodizingParam, specialTestParam, createdByParam).FirstOrDefault());
        }

        public virtual int DieMaster_Update(DieMasterRequestModel dieMasterRequestModel, ref string errorDesc)
        {
            errorDesc = "";
            // DieMasterId comes first and selects the row to change; the other arguments mirror
            // the insert, with ModifiedBy in place of CreatedBy.
            var dieMasterIdParam = new SqlParameter("@DieMasterId", dieMasterRequestModel.DieMasterId ?? (object)System.DBNull.Value);
            var drawingNoParam = new SqlParameter("@DrawingNo", dieMasterRequestModel.DrawingNo ?? (object)System.DBNull.Value);
            var dieTypeIdParam = new SqlParameter("@DieTypeId", dieMasterRequestModel.DieTypeId ?? (object)System.DBNull.Value);
            var metalGradeIdParam = new SqlParameter("@MetalGradeId", dieMasterRequestModel.MetalGradeId ?? (object)System.DBNull.Value);
            var noOfCavitiesParam = new SqlParameter("@NoOfCavities", dieMasterRequestModel.NoOfCavities ?? (object)System.DBNull.Value);
            var coreTypeIdParam = new SqlParameter("@CoreTypeId", dieMasterRequestModel.CoreTypeId ?? (object)System.DBNull.Value);
            var castingWeightParam = new SqlParameter("@CastingWeight", dieMasterRequestModel.CastingWeight ?? (object)System.DBNull.Value);
            var netWeightParam = new SqlParameter("@NetWeight", dieMasterRequestModel.NetWeight ?? (object)System.DBNull.Value);
            var finishWeightParam = new SqlParameter("@FinishWeight", dieMasterRequestModel.FinishWeight ?? (object)System.DBNull.Value);
            var surfaceTreatmentParam = new SqlParameter("@SurfaceTreatment", dieMasterRequestModel.SurfaceTreatment ?? (object)System.DBNull.Value);
            var heatTreatmentParam = new SqlParameter("@HeatTreatment", System.Data.SqlDbType.Bit) { Value = dieMasterRequestModel.HeatTreatment };
            var anodizingParam = new SqlParameter("@Anodizing", System.Data.SqlDbType.Bit) { Value = dieMasterRequestModel.Anodizing };
            var specialTestParam = new SqlParameter("@SpecialTest", dieMasterRequestModel.SpecialTest != null && dieMasterRequestModel.SpecialTest.Any() ? string.Join(",", dieMasterRequestModel.SpecialTest) : (object)System.DBNull.Value);
            var modifiedByParam = new SqlParameter("@ModifiedBy", dieMasterRequestModel.ModifiedBy ?? (object)System.DBNull.Value);

            // Unlike the insert, the first column is read directly as int, so the procedure's
            // result column must map to int; no row gives 0.
            return Database.SqlQuery<int>("EXEC sp_DieMaster_Update @DieMasterId, @DrawingNo, @DieTypeId, @MetalGradeId, @NoOfCavities, @CoreTypeId, @CastingWeight, @NetWeight, @FinishWeight, @SurfaceTreatment, @HeatTreatment, @Anodizing, @SpecialTest, @ModifiedBy", dieMasterIdParam, drawingNoParam, dieTypeIdParam, metalGradeIdParam, noOfCavitiesParam, coreTypeIdParam, castingWeightParam, netWeightParam, finishWeightParam, surfaceTreatmentParam, heatTreatmentParam, anodizingParam, specialTestParam, modifiedByParam).FirstOrDefault();
        }
    }
}
