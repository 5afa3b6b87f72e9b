/*
 * Exercises the data-model Account's relationship fix-up and its validation. Setting a navigation
 * property copies the related id and adds the account to the inverse collection. Setting an id
 * that no longer matches detaches the navigation. The account's child collections set and clear
 * the owner on each item. Validation returns a name-to-message collection.
 */
using System;
using ActivateYourGlutes.Data.Model;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class DataModelAccountTests
    {
        [Fact]
        public void NavigationSetsIdsAndKeepsBothEndsInStep()
        {
            var account = new Account();
            var metres = new UnitOfLength { UnitOfLengthId = 3 };
            var weight = new MeasurementType { MeasurementTypeId = 7 };

            account.UnitOfLength = metres;
            account.PrimaryMeasurementType = weight;
            account.SecondaryMeasurementType = weight;

            // Primary and secondary use different inverse collections on the same type: Accounts
            // for primary, Accounts1 for secondary.
            Assert.Equal(3, account.UnitOfLengthId);
            Assert.Contains(account, metres.Accounts);
            Assert.Equal(7, account.PrimaryMeasurementTypeId);
            Assert.Contains(account, weight.Accounts);
            Assert.Contains(account, weight.Accounts1);

            // Clearing the navigation both nulls the nullable id and takes the account out of the
            // inverse collection.
            account.PrimaryMeasurementType = null;
            Assert.Null(account.PrimaryMeasurementTypeId);
            Assert.DoesNotContain(account, weight.Accounts);
        }

        [Fact]
        public void ChangingAnIdDetachesAMismatchedNavigation()
        {
            var account = new Account();
            var kilograms = new UnitOfWeight { UnitOfWeightId = 1 };
            var waist = new MeasurementType { MeasurementTypeId = 5 };
            account.UnitOfWeight = kilograms;
            account.SecondaryMeasurementType = waist;

            // Setting id 2 while the navigation points at id 1 drops the navigation and removes
            // the account from kilograms.Accounts. Repeating the same id afterwards leaves
            // everything as it is.
            account.UnitOfWeightId = 2;
            account.SecondaryMeasurementTypeId = 9;
            account.UnitOfWeightId = 2;

            Assert.Null(account.UnitOfWeight);
            Assert.Empty(kilograms.Accounts);
            Assert.Equal(2, account.UnitOfWeightId);
            Assert.Null(account.SecondaryMeasurementType);
            Assert.Equal(9, account.SecondaryMeasurementTypeId);
        }

        [Fact]
        public void CollectionsSetAndClearTheOwner()
        {
            var account = new Account();
            var other = new Account();
            var type = new MeasurementType();
            var body = new Body();
            var goal = new Goal();

            account.MeasurementTypes.Add(type);
            account.Bodies.Add(body);
            account.Goals.Add(goal);
            account.Activities.Add(new Activity());
            // Adding the same object a second time does not create a duplicate entry.
            account.MeasurementTypes.Add(type);
            Assert.Single(account.MeasurementTypes);
            Assert.Same(account, type.Owner);
            Assert.Same(account, body.Account);
            Assert.Same(account, goal.Account);

            // The goal is moved to another account before Remove. Remove therefore leaves its
            // owner as other instead of clearing it.
            goal.Account = other;
            account.Goals.Remove(goal);
            // Clear detaches every item, setting its Account back to null.
            account.Bodies.Clear();
            Assert.Same(other, goal.Account);
            Assert.Null(body.Account);
        }

        [Fact]
        public void ValidateRequiresNameAndPastBirthDate()
        {
            var errors = new Account().Validate();
            Assert.Equal("Username is required", errors["Username"]);
            // A missing birth date yields just the "required" message, not a second "must be in
            // the past".
            Assert.Equal(new[] { "Date of birth is required" }, errors.GetValues("DateOfBirth"));
            Assert.Equal("Date of birth must be in the past",
                new Account { Username = "ann", DateOfBirth = DateTime.Now.AddHours(1) }.Validate()["DateOfBirth"]);
            // A username of a single space passes validation.
            Assert.Empty(new Account { Username = " ", DateOfBirth = new DateTime(1990, 5, 1) }.Validate());
        }
    }
}
