/*
 * Declares storage and reporting for an account's body records: paging, adding, updating and
 * deleting entries, building chart series for chosen measurement types, a consolidated view and
 * export to XML.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using System.IO;
    using Contracts;

    public interface IBodyProvider : IProviderBase
    {
        List<MeasurementType> DefaultMeasurementTypes { get; }
        Series PrimaryIndicatorSeries(Account user);
        Series SecondaryIndicatorSeries(Account user);
        Series SeriesForIndicator(Account user, MeasurementType type, bool padding);

        /// <summary>
        /// Paged like the account list; TotalBodiesForAccount gives the count needed to work out
        /// the number of pages.
        /// </summary>
        IEnumerable<Body> BodiesForAccount(Account user, int offset, int pageSize);
        void Add(Body body);
        void Update(Account updatingUser, Body body);
        void Delete(Account deletedBy, int bodyId);
        Body GetBodyById(Account requestingAccount, int id);

        Body ConsolidatedBody(Account user);
        IEnumerable<Body> All(Account forAccount);

        /// <summary>
        /// Writes the account's records as XML into a stream the caller supplies.
        /// </summary>
        void ToXml(Account forAccount, Stream stream);

        int TotalBodiesForAccount(Account forAccount);
    }
}
