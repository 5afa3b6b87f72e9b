/*
 * Reads, adds and deletes measurement types on behalf of an account, working on entity objects
 * from the inherited Db context and mapping them to and from contract types with AutoMapper. A
 * type with no owning account is shared with every account, while an owned type is visible only to
 * its owner. Adding validates the entity, rejects a description the account can already see, sets
 * the display order after the current maximum, links the owner by key and saves. Deleting is
 * allowed only for the owner's own types and first removes dependent measurements and goals and
 * clears account references, so a single SaveChanges commits everything together.
 */
using System;
using System.Data;
using System.Linq;
using ActivateYourGlutes.Infrastructure;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Collections.Generic;

using EntityModel = ActivateYourGlutes.Model.Internal;
using ActivateYourGlutes.Model.Contracts;
using AutoMapper;


namespace ActivateYourGlutes.Model.Providers
{
	public class MeasurementTypeProvider : ProviderBase, IMeasurementTypeProvider
	{
		public MeasurementTypeProvider(IEntityModelFactory factory) 
            : base(factory)
		{			
		}

        public List<MeasurementType> MeasurementTypes(Account forAccount)
        {
            // Include loads each owner in the same query so the mapping step can read it; the
            // filter keeps shared types plus those owned by this account.
            var types = Db.MeasurementTypeSet.Include("UserDefinedTypeOwner")
                .Where(mt => mt.UserDefinedTypeOwner == null || mt.UserDefinedTypeOwner.AccountId == forAccount.AccountId).ToList();
            return Mapper.Map<List<EntityModel.MeasurementType>, List<MeasurementType>>(types);
        }

        public List<MeasurementTypeValueType> ValueTypes()
        {
            return MeasurementTypeValueType.All();
        }

        public void AddToAccount(Account account, MeasurementType measurementType)
        {
            var internalMeasurementType = Mapper.Map<MeasurementType, EntityModel.MeasurementType>(measurementType);

            // Validate the values
            var errors = internalMeasurementType.Validate();
            // Validation runs on the mapped entity before any database query, so a missing or
            // over-long description fails early.
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }

            // Check that it doesn't already exist for the account
            if (Db.MeasurementTypeSet.Any(mt => (mt.UserDefinedTypeOwner == null || mt.UserDefinedTypeOwner.AccountId == account.AccountId) && mt.Description.ToLower() == internalMeasurementType.Description.ToLower()))
            {
                // Both descriptions are lowercased, so "Waist" clashes with "waist", and shared
                // types count as well as the account's own.
                throw new ValidationException("_FORM", "You already have that measurement type.");
            }

            //Work out the display order
            internalMeasurementType.DisplayOrder = (Db.MeasurementTypeSet
                .Where(mt => mt.UserDefinedTypeOwner == null || mt.UserDefinedTypeOwner.AccountId == account.AccountId)
                .Max(mt => mt.DisplayOrder)) + 1;

            // Write it back
            internalMeasurementType.UserDefinedTypeOwnerReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.AccountSet", "AccountId", account.AccountId);
            // DisplayOrder above is one more than the largest among shared and owned types, e.g. a
            // maximum of 12 gives 13; the owner is linked by setting the reference's EntityKey, so
            // the Account need not be loaded into this context.
            Db.AddToMeasurementTypeSet(internalMeasurementType);
            Db.SaveChanges();
        }

        public MeasurementType GetById(Account accessingAccount, int id)
        {
            // First throws when no type has this id; shared types can be read by any account,
            // owned ones only by their owner.
            var measurementType = Db.MeasurementTypeSet.Include("UserDefinedTypeOwner").Where(mt => mt.MeasurementTypeId == id).First();
            if (measurementType.UserDefinedTypeOwner != null && measurementType.UserDefinedTypeOwner.AccountId != accessingAccount.AccountId)
            {
                throw new AuthorizationException("You do not have rights to view this measurement type");
            }
            return Mapper.Map<EntityModel.MeasurementType, MeasurementType>(measurementType);
        }

        public void Delete(Account accessingAccount, int id)
        {
            // The owner's primary and secondary types, the measurements with their bodies, and the
            // goals are all loaded so the cleanup below works on tracked objects.
            var internalMeasurementType = Db.MeasurementTypeSet
                .Include("UserDefinedTypeOwner")
                .Include("UserDefinedTypeOwner.PrimaryMeasurementType")
                .Include("UserDefinedTypeOwner.SecondaryMeasurementType")
                .Include("MeasurementSet")
                .Include("GoalSet")
                .Include("MeasurementSet.Body")
                .Where(mt => mt.MeasurementTypeId == id).First();
            // Since && binds tighter than ||, this rejects a type owned by another account and
            // also every shared type, so an account can delete only types it owns.
            if (internalMeasurementType.UserDefinedTypeOwner != null && internalMeasurementType.UserDefinedTypeOwner.AccountId != accessingAccount.AccountId || internalMeasurementType.UserDefinedTypeOwner == null)
            {
                throw new AuthorizationException("You do not have rights to view this measurement type");
            }

            // Clean up nested entities
            foreach (var measurement in internalMeasurementType.MeasurementSet.ToList())
            {
                // ToList copies the collection first, so deleting entries does not change the
                // collection being looped over.
                Db.DeleteObject(measurement);
            }

            foreach (var goal in internalMeasurementType.GoalSet.ToList())
            {
                Db.DeleteObject(goal);
            }

            // Clears the owner's primary and secondary links when they point at this type, so the
            // account is not left referring to a deleted row.
            if (internalMeasurementType.UserDefinedTypeOwner.PrimaryMeasurementType == internalMeasurementType)
            {
                internalMeasurementType.UserDefinedTypeOwner.PrimaryMeasurementType = null;
            }
            if (internalMeasurementType.UserDefinedTypeOwner.SecondaryMeasurementType == internalMeasurementType)
            {
                internalMeasurementType.UserDefinedTypeOwner.SecondaryMeasurementType = null;
            }

            // Now delete
            Db.DeleteObject(internalMeasurementType);
            // One SaveChanges commits the deletions and cleared links together.
            Db.SaveChanges();
        }
	}
}
