using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using ActivateYourGlutes.Data.Model;

namespace ActivateYourGlutes.Data
{
    /// <summary>
    /// The POCOs mapped onto the tables of Schema/ActivateYourGlutes.sql, through the connection
    /// string "ActivateYourGlutesData".
    /// </summary>
    public class DataContext : DbContext
    {
        static DataContext()
        {
            // ModelBootstrapper.CreateDatabases makes the schema; the context never does.
            Database.SetInitializer<DataContext>(null);
        }

        public DataContext() : base("name=ActivateYourGlutesData")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tables are named for one row: Account, Body, Measurement...
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // Account and MeasurementType meet three times, so each pairing is named.
            modelBuilder.Entity<Account>().HasOptional(a => a.PrimaryMeasurementType).WithMany(mt => mt.Accounts).HasForeignKey(a => a.PrimaryMeasurementTypeId);
            modelBuilder.Entity<Account>().HasOptional(a => a.SecondaryMeasurementType).WithMany(mt => mt.Accounts1).HasForeignKey(a => a.SecondaryMeasurementTypeId);
            modelBuilder.Entity<MeasurementType>().HasOptional(mt => mt.Owner).WithMany(a => a.MeasurementTypes).Map(m => m.MapKey("OwnerId"));

            // Links with no id property on the POCO name their column.
            modelBuilder.Entity<Measurement>().HasRequired(m => m.Body).WithMany(b => b.Measurements).Map(m => m.MapKey("BodyId"));
            modelBuilder.Entity<Measurement>().HasRequired(m => m.MeasurementType).WithMany().Map(m => m.MapKey("MeasurementTypeId"));
            modelBuilder.Entity<Goal>().HasRequired(g => g.Account).WithMany(a => a.Goals).Map(m => m.MapKey("AccountId"));
            modelBuilder.Entity<Goal>().HasRequired(g => g.MeasurementType).WithMany().Map(m => m.MapKey("MeasurementTypeId"));
            modelBuilder.Entity<Activity>().HasOptional(a => a.Body).WithMany().Map(m => m.MapKey("BodyId"));
        }
    }
}
