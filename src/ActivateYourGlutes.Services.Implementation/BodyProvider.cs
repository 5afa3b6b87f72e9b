/*
 * Stores and reads a user's dated body records, each a set of measurements of different types,
 * through the repositories of ProviderBase, and maps data-layer entities to contract types with
 * the AutoMapper maps registered in CreateMaps. Most reads of a user's bodies either filter by the
 * account id or load by body id and then reject a mismatched owner. SeriesForIndicator takes the
 * newest 20 bodies holding a type, puts them oldest first and folds them into one chart point per
 * formatted day, with optional empty padding days. Add, Update and Delete stage the entity and
 * activity changes and commit them with one SaveChanges. Add and Update then run
 * ProcessAchievedGoals, which stamps open goals whose latest measurement reaches the target and
 * saves again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using ActivateYourGlutes.Data;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using AutoMapper;
using System.Xml;
using System.Linq;

namespace ActivateYourGlutes.Services.Implementation
{
    public class BodyProvider : ProviderBase<Data.Model.Body>, IBodyProvider
    {
        /// <summary>
        /// Caps the number of bodies read per series, so a chart has at most 20 recorded points
        /// before any padding days are added.
        /// </summary>
        private const int KeyIndicatorResultsRange = 20;

        public BodyProvider(IEntityModelFactory factory) : base(factory)
        {
        }

        /// <summary>
        /// The data layer's maps to the contracts; they join ModelBootstrapper.Initialise's one
        /// configuration.
        /// </summary>
        public static void CreateMaps(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<Data.Model.Account, Account>();
            cfg.CreateMap<Data.Model.Body, Body>();
            cfg.CreateMap<Data.Model.Measurement, Measurement>();
            // AutoMapper matches members by name, so the entity's Owner has to be mapped
            // explicitly onto the differently named UserDefinedTypeOwner.
            cfg.CreateMap<Data.Model.MeasurementType, MeasurementType>()
                .ForMember(mt => mt.UserDefinedTypeOwner, opt => opt.MapFrom(mt => mt.Owner));
            cfg.CreateMap<Data.Model.UnitOfLength, UnitOfLength>();
            cfg.CreateMap<Data.Model.UnitOfWeight, UnitOfWeight>();
        }

        /// <summary>
        /// A list of the default measurement types in use by the default implementation. 
        /// </summary>
        public List<MeasurementType> DefaultMeasurementTypes
        {
            get
            {
                // Only types whose DisplayOrder is 1 or 2 are returned. Owner is requested in the
                // load so that the map above can fill UserDefinedTypeOwner.
                return Mapper.Map<List<Data.Model.MeasurementType>, List<MeasurementType>>(
                    GetRepository<Data.Model.MeasurementType>().EagerlyLoadedEntities("Owner")
                    .Where(mt => mt.DisplayOrder == 1 || mt.DisplayOrder == 2)
                    .ToList());
            }
        }

        /// <summary>
        /// The series for primary indicator.
        /// </summary>
        public Series PrimaryIndicatorSeries(Account user)
        {
            // Padding is off, so days with no body are simply absent from the primary and
            // secondary series.
            return SeriesForIndicator(user, user.PrimaryMeasurementType, false);
        }

        /// <summary>
        /// The series for secondary indicator.
        /// </summary>
        public Series SecondaryIndicatorSeries(Account user)
        {
            return SeriesForIndicator(user, user.SecondaryMeasurementType, false);
        }
        
        /// <summary>
        /// The series for the provided indicator.
        /// </summary>
        public Series SeriesForIndicator(Account user, MeasurementType type, bool padding)
        {
            // Keeps only the user's bodies that hold at least one measurement of the type, newest
            // first, capped at KeyIndicatorResultsRange. Measurements and their types are
            // requested in the load because the loop below reads both.
            var bodies = Repository
                    .EagerlyLoadedEntities("Measurements", "Measurements.MeasurementType")
                    .Where(b => b.Measurements.Any(m => m.MeasurementType.MeasurementTypeId == type.MeasurementTypeId))
                    .Where(b => b.Account.AccountId == user.AccountId)
                    .OrderByDescending(b => b.EntryDate)
                    .Take(KeyIndicatorResultsRange)
                    .ToList();

                    //we want the results in chronological order, not reverse chronological order, but we also only
                    //want the most recent 20 results. So we fetch in reverse and then reverse the list in memory afterwards.
            bodies.Reverse();

            Series series = new Series()
            {
                Title = type.Description
            };

            // Both track the last day added to the series: lastPair lets later bodies on the same
            // label overwrite its value, and lastBodyDate marks where a padding gap starts.
            SeriesValuePair lastPair = null;
            DateTime? lastBodyDate = null;

            foreach (Data.Model.Body b in bodies)
            {
                // Isolate the current measurement for the selected indicator.
                // We do this to ensure that we always measure date on one of the supported indicators
                // instead of adding multiple measurements for the same body to the series

                Data.Model.Measurement measurement = b.Measurements.Where(m => m.MeasurementType.MeasurementTypeId == type.MeasurementTypeId).First();
                // The chart uses LocalisedValue from the mapped contract rather than the entity's
                // stored Value. First cannot fail here, because the query only kept bodies with a
                // measurement of this type.
                Measurement localisedMeasurement = Mapper.Map<Data.Model.Measurement, Measurement>(measurement);
                double measureValue = localisedMeasurement.LocalisedValue;

                string bodyLabel = user.FormatDate(b.EntryDate);

                // Bodies are in oldest-first order, so when two bodies format to the same label
                // the later one wins. For example, 80 at 08:00 and 79 at 20:00 on one day give a
                // single point with Y 79. Values.Last() is lastPair, because padding pairs are
                // only added before a new pair.
                if (lastPair != null && lastPair.X == bodyLabel)
                {
                    // There are multiple measurements on the same day, since this body
                    // relates to an aggregation of all values on the day we chart the
                    // last measurement value.
                    series.Values.Last().Y = measureValue;
                }
                else
                {
                    // Adds one label-only pair, with no XDate or Y set, for each whole day
                    // strictly between the previous body and this one. Times are cut off first so
                    // the hour does not change the count. For example, a previous body on the 3rd
                    // and this one on the 6th: the loop starts at the 4th, stops before the 6th,
                    // and adds the 4th and 5th.
                    if (lastBodyDate != null && padding)
                    {
                        DateTime currentEnterDate = new DateTime(lastBodyDate.Value.Year, lastBodyDate.Value.Month, lastBodyDate.Value.Day);
                        currentEnterDate = currentEnterDate.AddDays(1);

                        DateTime end = new DateTime(b.EntryDate.Year, b.EntryDate.Month, b.EntryDate.Day);
                        for (; currentEnterDate < end; currentEnterDate = currentEnterDate.AddDays(1))
                        {
                            SeriesValuePair newPair = new SeriesValuePair()
                                          {
                                              X = user.FormatDate(currentEnterDate),
                                          };

                            series.Values.Add(newPair);
                        }
                    }

                    // XDate holds the date with the time removed, while X holds the user-formatted
                    // label used for same-day matching.
                    SeriesValuePair pair = new SeriesValuePair()
                    {
                        XDate = new DateTime(b.EntryDate.Year, b.EntryDate.Month, b.EntryDate.Day),
                        X = bodyLabel,
                        Y = measureValue
                    };

                    series.Values.Add(pair);
                    lastPair = pair;
                    // The full timestamp is kept; the padding step truncates it to a date when it
                    // is used.
                    lastBodyDate = b.EntryDate;
                }
            }

            return series;
        }


        /// <summary>
        /// The total included measurements for the account.
        /// </summary>
        public int TotalBodiesForAccount(Account user)
        {
            // Counts every body of the account, whatever its measurements, using the same account
            // filter that BodiesForAccount pages through.
            return Repository.Entities
                .Where(b => b.Account.AccountId == user.AccountId)
                .Count();
        }


        /// <summary>
        /// Return a collection of measurements for the provided account subject to paging
        /// </summary>
        public IEnumerable<Body> BodiesForAccount(Account user, int offset, int pageSize)
        {

            // Newest first. Offset counts rows, not pages: offset 20 with pageSize 10 returns the
            // 21st to 30th most recent bodies.
            List<Data.Model.Body> bodies = 
                Repository.EagerlyLoadedEntities("Account", "Measurements", "Measurements.MeasurementType")
                .Where(b => b.Account.AccountId == user.AccountId)
                .OrderByDescending(b => b.EntryDate)
                .Skip(offset)
                .Take(pageSize)
                .ToList();

            return Mapper.Map<List<Data.Model.Body>, List<Body>>(bodies);
        }

        /// <summary>
        /// Add a body measurement.
        /// </summary>
        /// <param name="bodyToAdd">The measurement to add</param>
        public void Add(Body bodyToAdd)
        {
            // Stays null unless the account has a primary type and this body contains it, in which
            // case the activity gets a description.
            string bodyActivityDescription = null;

            IRepository<Data.Model.MeasurementType> measurementTypeRepository = GetRepository<Data.Model.MeasurementType>();

            // The new body links to its owner through AccountId alone, and the same id is used for
            // the activity.
            Data.Model.Body body = new Data.Model.Body()
            {
                EntryDate = bodyToAdd.EntryDate,
                AccountId = bodyToAdd.Account.AccountId
            };

            foreach (Measurement localisedMeasurementToAdd in bodyToAdd.Measurements)
            {
                // Each measurement type is resolved by id in the repository; First throws if no
                // type has that id. The stored Value is taken as given, not LocalisedValue.
                Data.Model.Measurement measurement = new Data.Model.Measurement()
                {
                    Value = localisedMeasurementToAdd.Value,
                    MeasurementType = 
                    measurementTypeRepository.Entities.Where(mt => mt.MeasurementTypeId == localisedMeasurementToAdd.MeasurementType.MeasurementTypeId).First()
                };

                body.Measurements.Add(measurement);
            }

            // Validation runs before anything is passed to a repository, so a failing body throws
            // without staging a create.
            NameValueCollection validationResult = body.Validate();
            if (validationResult != null && validationResult.Count > 0)
            {
                throw new Model.ValidationException(validationResult);
            }

            //obtain the primary indicator's measurement value
            if (bodyToAdd.Account.PrimaryMeasurementType != null)
            {
                string typeDescription = bodyToAdd.Account.PrimaryMeasurementType.Description;
                Measurement measureForDescription = bodyToAdd.Measurements.Where(m => m.MeasurementType.MeasurementTypeId ==
                    bodyToAdd.Account.PrimaryMeasurementType.MeasurementTypeId).FirstOrDefault();

                // The description shows the localised value of the primary type's measurement,
                // e.g. "Weight recorded as 80" when the primary type's description is "Weight".
                if (measureForDescription != null)
                    bodyActivityDescription = String.Format("{0} recorded as {1}", typeDescription, measureForDescription.LocalisedValue);
            }

            // The activity references the body entity itself, so both are created and committed
            // together in one SaveChanges.
            Data.Model.Activity activity = new Data.Model.Activity()
            {
                ActivityDate = DateTime.Now,
                Body = body,
                Title = "Body measurements logged",
                Description = bodyActivityDescription,
                AccountId = bodyToAdd.Account.AccountId
            };

            Repository.Create(body);
            GetRepository<Data.Model.Activity>().Create(activity);
            Repository.SaveChanges();

            // Goals are checked only after the save, because ProcessAchievedGoals finds the latest
            // body by querying the repository and must be able to see this one.
            ProcessAchievedGoals(body);
        }

        /// <summary>
        /// Update a measurement by supplying a transient replacement object.
        /// </summary>
        public void Update(Account updatingUser, Body updateFromBody)
        {          
            // First throws if no body has this id, unlike GetBodyById and Delete, which tolerate
            // an unknown id.
            Data.Model.Body body = 
                Repository.EagerlyLoadedEntities("Measurements")
                .Where(b => b.BodyId == updateFromBody.BodyId).First();

            // Ownership is checked before any field is changed.
            if (body.Account.AccountId != updatingUser.AccountId)
                throw new AuthorizationException("Attempt to edit an item that the current user does not have access to");

            IRepository<Data.Model.MeasurementType> mtRepository = GetRepository<Data.Model.MeasurementType>();
            IRepository<Data.Model.Measurement> mRepository = GetRepository<Data.Model.Measurement>();

            body.EntryDate = updateFromBody.EntryDate;

            // All types are read into memory once, so new measurements can be resolved without one
            // query per item.
            List<Data.Model.MeasurementType> measurementTypes = mtRepository.Entities.ToList();

            // Measurements are matched by type id: an existing one gets the new value, and a type
            // the body lacks gets a new measurement.
            foreach (Measurement m in updateFromBody.Measurements)
            {
                Data.Model.Measurement measurement = body.Measurements
                    .Where(ms => ms.MeasurementType.MeasurementTypeId == m.MeasurementType.MeasurementTypeId)
                        .FirstOrDefault();

                if (measurement != null)
                    measurement.Value = m.Value;
                else
                {
                    Data.Model.MeasurementType mt = measurementTypes.Where(mType => mType.MeasurementTypeId == m.MeasurementType.MeasurementTypeId).First();
                    body.Measurements.Add(new Data.Model.Measurement() { Body = body, Value = m.Value, MeasurementType = mt });
                } 
            }

            //remove any measurements no longer in the list.

            List<Data.Model.Measurement> staleMeasurements = 
                body.Measurements.Where(m => updateFromBody.Measurements
                    .Where(m2 => m2.MeasurementType.MeasurementTypeId == m.MeasurementType.MeasurementTypeId).Count() == 0)
                        .ToList();

            // Measurements whose type is absent from updateFromBody are deleted. Ones added by the
            // loop above always match, so they are never deleted here.
            foreach (Data.Model.Measurement sm in staleMeasurements)
                mRepository.Delete(sm);

            // Validation comes after the changes are staged but before SaveChanges, so a failure
            // throws and this call commits nothing.
            NameValueCollection validationResult = body.Validate();
            if (validationResult != null && validationResult.Count > 0)
            {
                throw new Model.ValidationException(validationResult);
            }

            // Unlike the activity from Add, this one has no Description.
            Data.Model.Activity activity = new Data.Model.Activity()
            {
                ActivityDate = DateTime.Now,
                Body = body,
                Title = "Existing body measurement updated",
                AccountId = body.Account.AccountId
            };

            GetRepository<Data.Model.Activity>().Create(activity);
            Repository.SaveChanges();

            ProcessAchievedGoals(body);
        }

        /// <summary>
        /// Delete a body from the system.
        /// </summary>
        /// <param name="deletedBy">The account requesting the deletion</param>
        /// <param name="bodyId">The identifier of the body record to delete</param>
        public void Delete(Account deletedBy, int bodyId)
        {
            IRepository<Data.Model.Activity> aRepository = GetRepository<Data.Model.Activity>();
            IRepository<Data.Model.Measurement> mRepository = GetRepository<Data.Model.Measurement>();

            // An unknown id makes the method return quietly instead of throwing.
            Data.Model.Body body = Repository
                .EagerlyLoadedEntities("Measurements", "Account")
                .Where(b => b.BodyId == bodyId).FirstOrDefault();

            //not expectected to be null, but we can't crash if it is
            if (body == null) return;

            if (body.Account.AccountId != deletedBy.AccountId)
                throw new AuthorizationException("Attempt to delete an item that does not belong to the current user");

            // Activities that point at the body are removed together with its measurements and the
            // body, and all of it is committed by the single SaveChanges at the end.
            List<Data.Model.Activity> activities = aRepository.Entities
                .Where(a => a.Body.BodyId == body.BodyId)
                .ToList();

            foreach (Data.Model.Activity a in activities)
            {
                if (a != null)
                    aRepository.Delete(a);
            }

            //delete orphaned measurement records
            List<Data.Model.Measurement> measurementsToDelete = body.Measurements.ToList();
            // The loop runs over a list copy, so deleting a measurement cannot change the
            // collection being iterated.
            foreach (Data.Model.Measurement m in measurementsToDelete)
                mRepository.Delete(m);

            Repository.Delete(body);
            Repository.SaveChanges();
        }

        /// <summary>
        /// Retrieve the body with the given identifier, ensuring any potential edits will be by the owner.
        /// </summary>
        public Body GetBodyById(Account requestingAccount, int id)
        {
            Data.Model.Body body = 
                Repository.EagerlyLoadedEntities("Measurements", "Measurements.MeasurementType", "Account")
                .Where(b => b.BodyId == id).FirstOrDefault();

            // An unknown id gives no body.
            if (body == null) return null;

            // The owner check applies to reads too: another user's body throws rather than
            // returning null.
            if (body.Account.AccountId != requestingAccount.AccountId)
                throw new AuthorizationException("Attempt to edit an item that the current user does not have access to");

            return Mapper.Map<Data.Model.Body, Body>(body);
        }

        /// <summary>
        /// Builds a transient, unsaved body stamped with the current time. For each type from
        /// GetMeasurementTypes, it holds the measurement from the account's most recent body
        /// containing that type, so the values can come from different dates.
        /// </summary>
        public Body ConsolidatedBody(Account account)
        {
            IRepository<Data.Model.Measurement> mRepository = GetRepository<Data.Model.Measurement>();

            Body consolidatedBody = new Body();
            consolidatedBody.EntryDate = DateTime.Now;

            List<Data.Model.MeasurementType> types = GetMeasurementTypes(account);



            foreach (Data.Model.MeasurementType type in types)
            {
                // Runs one query per type; a type the account has never recorded yields null and
                // is skipped.
                Data.Model.Measurement measureResult = mRepository.EagerlyLoadedEntities("MeasurementType")
                        .Where(m => m.MeasurementType.MeasurementTypeId == type.MeasurementTypeId && m.Body.Account.AccountId == account.AccountId)
                        .OrderByDescending(m => m.Body.EntryDate)
                        .FirstOrDefault();

                if (measureResult != null)
                {
                    consolidatedBody.Measurements.Add(Mapper.Map<Data.Model.Measurement, Measurement>(measureResult));
                }
            }

            // Returns null rather than an empty body when the account has no measurements of any
            // listed type.
            if (!consolidatedBody.Measurements.Any())
                consolidatedBody = null;

            return consolidatedBody;
        }

        /// <summary>
        /// Returns every body of the account, oldest first, with no paging; ToXml relies on this
        /// order.
        /// </summary>
        public IEnumerable<Body> All(Account forAccount)
        {
            List<Data.Model.Body> bodies = 
                Repository.EagerlyLoadedEntities("Measurements", "Measurements.MeasurementType")
                .Where(b => b.Account.AccountId == forAccount.AccountId)
                        .OrderBy(b => b.EntryDate)
                        .ToList();
            
            return Mapper.Map<List<Data.Model.Body>, List<Body>>(bodies);
        }

        public void ToXml(Account forAccount, Stream stream)
        {
            // Encoding.Unicode writes UTF-16. The document has the form results > item(entryDate)
            // > measurement(description, value).
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.Unicode);

            writer.WriteStartDocument();
            writer.WriteStartElement("results");

            IEnumerable<Body> bodies = All(forAccount);

            foreach (Body b in bodies)
            {
                writer.WriteStartElement("item");

                // "HH" is the 24-hour clock, so morning and evening times of the same day differ.
                writer.WriteAttributeString("entryDate", b.EntryDate.ToString("yyyy-MM-dd HH:mm:ss"));

                foreach (Measurement m in b.Measurements)
                {
                    writer.WriteStartElement("measurement");
                    writer.WriteAttributeString("description", m.MeasurementType.Description);

                    // Values are written with the invariant number format, whatever the server culture.
                    writer.WriteAttributeString("value", m.LocalisedValue.ToString(CultureInfo.InvariantCulture));

                    writer.WriteEndElement();

                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.WriteEndDocument();

            // The writer is flushed but not closed, so the stream's lifetime stays with the
            // caller.
            writer.Flush();
        }



        /// <summary>
        /// For the given body, determine if a goal has already been achieved as a result of inserting
        /// the recent measurements.
        /// </summary>
        private void ProcessAchievedGoals(Data.Model.Body body)
        {
            // Tracks whether any goal was stamped, so that SaveChanges runs only when something
            // changed.
            bool changed = false;

            //find all the goals where relevant current measurement weight trumps, and set achieved on.
            IRepository<Data.Model.Goal> gRepository = GetRepository<Data.Model.Goal>();
            // Open goals are those of the body's account that are active and have no AchievedOn
            // yet.
            IQueryable<Data.Model.Goal> goals = gRepository.Entities.Where(g =>
                g.Account.AccountId == body.AccountId &&
                g.Active &&
                g.AchievedOn == null);

            // Each goal is tested against the account's latest body holding the goal's type, which
            // need not be the body just saved, for example when an older-dated body was added.
            foreach (Data.Model.Goal localGoal in goals)
            {
                //find the last body measurement matching this goal
                Data.Model.Body latestBodyForGoal = 
                    Repository.EagerlyLoadedEntities("Measurements")
                    .Where(b => 
                        b.Account.AccountId == body.AccountId 
                        && b.Measurements.Any(m => m.MeasurementType.MeasurementTypeId == localGoal.MeasurementType.MeasurementTypeId))
                    .OrderByDescending(b => b.EntryDate).Take(1).FirstOrDefault();

                if (latestBodyForGoal == null) continue;

                Data.Model.Measurement latestMeasurement = 
                    latestBodyForGoal.Measurements.Where(m => m.MeasurementType.MeasurementTypeId == localGoal.MeasurementType.MeasurementTypeId)
                        .First();

                double currentValue = latestMeasurement.Value;
                double targetValue = localGoal.TargetValue;

                // DecreaseTo means reaching the target from above. For target 70, a current 69.5
                // achieves a decrease goal but not an increase goal, and 70 achieves both. The
                // stored Value is compared, not LocalisedValue.
                bool achieved = 
                    (localGoal.DecreaseTo && (currentValue <= targetValue)) ||
                    (!localGoal.DecreaseTo && (currentValue >= targetValue));

                if(achieved)
                {
                    // AchievedOn is set to the current time, not the body's EntryDate, and setting
                    // it removes the goal from later checks.
                    localGoal.AchievedOn = DateTime.Now;
                    changed = true;
                }
            }

            if(changed)
                Repository.SaveChanges();
        }
    }
}
