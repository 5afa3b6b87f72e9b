using System.Linq;

namespace ActivateYourGlutes.Data
{
    /// <summary>
    /// Work over one context: SaveChanges writes what every repository sharing it has queued.
    /// </summary>
    public interface IRepository
    {
        void SaveChanges();
    }

    public interface IRepository<T> : IRepository where T : class
    {
        IQueryable<T> Entities { get; }
        /// <summary>
        /// Entities with each of the given navigation paths included.
        /// </summary>
        IQueryable<T> EagerlyLoadedEntities(params string[] paths);
        void Create(T entity);
        void Delete(T entity);
    }
}
