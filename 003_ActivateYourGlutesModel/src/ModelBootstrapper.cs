using System;
using System.Linq.Expressions;
using AutoMapper;
using Microsoft.Practices.ServiceLocation;
using ActivateYourGlutes.Model.Internal;
using ActivateYourGlutes.Model.Providers;

namespace ActivateYourGlutes.Model
{
    public static class ModelBootstrapper
    {
        /// <summary>
        /// Registers the entity-to-contract maps; call once before any Mapper.Map use.
        /// </summary>
        public static void Initialise()
        {
            // AutoMapper configuration for the internal to contract entities
            Mapper.CreateMap<Account, Contracts.Account>();
            
            Mapper.CreateMap<Activity, Contracts.Activity>();

            // The internal body keeps its measurements in MeasurementSet, so the contract name
            // must be mapped explicitly.
            Mapper.CreateMap<Body, Contracts.Body>()
                .ForMember(bp => bp.Measurements, opt => opt.MapFrom(b => b.MeasurementSet));

            Mapper.CreateMap<Goal, Contracts.Goal>();

            // LocalisedValue is computed from Value and the user's settings, so it is not copied.
            Mapper.CreateMap<Measurement, Contracts.Measurement>()
                .ForMember(m => m.LocalisedValue, opt => opt.Ignore());

            Mapper.CreateMap<MeasurementType, Contracts.MeasurementType>();

            Mapper.CreateMap<UnitOfLength, Contracts.UnitOfLength>();

            Mapper.CreateMap<UnitOfWeight, Contracts.UnitOfWeight>();

            // Inverse maps
            Mapper.CreateMap<Contracts.MeasurementType, MeasurementType>();

            // Custom conversion is needed because the level text must be turned into an enum.
            Mapper.CreateMap<ErrorLog, Contracts.Error>()
                .ConvertUsing(ConvertError);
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

            // Comparison is exact and case-sensitive; any other level, including null, becomes
            // Error.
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
