/*
 * Sets up the model at start: one AutoMapper configuration that maps the model's entities to
 * contract types, and creation of the two SQLite databases from schema scripts embedded in the
 * assembly. Initialise must run before any Mapper.Map call, such as those in the lookup provider.
 * CreateDatabases opens each connection, checks it for existing objects, and runs the script only
 * on an empty database.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq.Expressions;
using AutoMapper;
using CommonServiceLocator;
using ActivateYourGlutes.Model.Internal;
using ActivateYourGlutes.Model.Providers;

namespace ActivateYourGlutes.Model
{
    public static class ModelBootstrapper
    {
        public static void Initialise(params Action<IMapperConfigurationExpression>[] moreMaps)
        {
            // AutoMapper holds one static configuration, so the other parts' maps join this one.
            Mapper.Initialize(cfg =>
            {
                // The model's own maps go in first, then each caller's extra maps in the order
                // passed; with none passed, only these apply.
                CreateMaps(cfg);
                foreach (var maps in moreMaps)
                {
                    maps(cfg);
                }
            });
        }

        private static void CreateMaps(IMapperConfigurationExpression cfg)
        {
            // AutoMapper configuration for the internal to contract entities
            cfg.CreateMap<Account, Contracts.Account>();
            
            cfg.CreateMap<Activity, Contracts.Activity>();

            // The names differ here, so the contract's Measurements is filled from MeasurementSet.
            cfg.CreateMap<Body, Contracts.Body>()
                .ForMember(bp => bp.Measurements, opt => opt.MapFrom(b => b.MeasurementSet));

            cfg.CreateMap<Goal, Contracts.Goal>();

            // LocalisedValue on the contract is left unfilled by mapping.
            cfg.CreateMap<Measurement, Contracts.Measurement>()
                .ForMember(m => m.LocalisedValue, opt => opt.Ignore());

            cfg.CreateMap<MeasurementType, Contracts.MeasurementType>();

            cfg.CreateMap<UnitOfLength, Contracts.UnitOfLength>();

            cfg.CreateMap<UnitOfWeight, Contracts.UnitOfWeight>();

            // Inverse maps
            cfg.CreateMap<Contracts.MeasurementType, MeasurementType>();

            // ConvertUsing hands the whole conversion to ConvertError instead of matching members
            // by name.
            cfg.CreateMap<ErrorLog, Contracts.Error>()
                .ConvertUsing(source => ConvertError(source));
        }

        /// <summary>
        /// Makes the databases that the configuration's connection strings "ActivateYourGlutesData" and
        /// "Membership" name from the shipped schemas, where a file is missing or holds no tables.
        /// </summary>
        public static void CreateDatabases()
        {
            CreateDatabase(new SQLiteConnection(ConfigurationManager.ConnectionStrings["ActivateYourGlutesData"].ConnectionString), "ActivateYourGlutes.sql");
            // Membership's own SQLite library makes its file, so that no file is opened by both.
            CreateDatabase(new Mono.Data.Sqlite.SqliteConnection(ConfigurationManager.ConnectionStrings["Membership"].ConnectionString), "Membership.sql");
        }

        private static void CreateDatabase(DbConnection connection, string schema)
        {
            using (connection)
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "SELECT count(*) FROM sqlite_master";
                // Any row in sqlite_master, whether a table, an index or another object, counts as
                // an existing database, and nothing is run.
                if (Convert.ToInt64(command.ExecuteScalar()) > 0)
                {
                    return;
                }
                // The schema argument must equal the embedded resource's manifest name. If none
                // matches, the stream is null and StreamReader throws.
                using (var reader = new StreamReader(typeof(ModelBootstrapper).Assembly.GetManifestResourceStream(schema)))
                {
                    command.CommandText = reader.ReadToEnd();
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Converts a logged error entry into an error contract
        /// </summary>
        private static Contracts.Error ConvertError(ErrorLog source)
        {
            Contracts.Error result = new Contracts.Error();
            result.Timestamp = source.Date;
            result.Message = source.Message;
            result.Exception = source.Exception;
            result.Id = source.Id;

            // Levels match exactly and by case; anything else, such as "ERROR", "warn" or null,
            // becomes Error.
            if(source.Level == "WARN")
            {
                result.ErrorLevel = Contracts.ErrorLevelEnum.Warning;
            }
            else if(source.Level == "INFO")
            {
                result.ErrorLevel = Contracts.ErrorLevelEnum.Info;
            }
            else if(source.Level == "FATAL")
            {
                result.ErrorLevel = Contracts.ErrorLevelEnum.Fatal;
            }
            else
            {
                result.ErrorLevel = Contracts.ErrorLevelEnum.Error;
            }

            return result;
        }
    }
}
