/*
 * Wraps one DataContext per repository. The base class holds the context and saves it. The generic
 * class exposes the set for T, queues adds and removals, and adds Include paths to queries.
 */
using System.Data.Entity;
using System.Linq;

namespace ActivateYourGlutes.Data
{
    /// <summary>
    /// The context that a repository works over.
    /// </summary>
    public abstract class Repository : IRepository
    {
        protected Repository(DataContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Internal so that the factory can build a new repository over an existing repository's
        /// context.
        /// </summary>
        internal DataContext Context { get; private set; }

        public void SaveChanges()
        {
            Context.SaveChanges();
        }
    }

    public class Repository<T> : Repository, IRepository<T> where T : class
    {
        public Repository(DataContext context) : base(context)
        {
        }

        public IQueryable<T> Entities
        {
            get { return Context.Set<T>(); }
        }

        /// <summary>
        /// Each path adds one more Include to the query. Passing no paths returns the plain set.
        /// </summary>
        public IQueryable<T> EagerlyLoadedEntities(params string[] paths)
        {
            IQueryable<T> entities = Context.Set<T>();
            foreach (var path in paths)
            {
                entities = entities.Include(path);
            }
            return entities;
        }

        /// <summary>
        /// Create and Delete only queue the change in the context; nothing is written until
        /// SaveChanges.
        /// </summary>
        public void Create(T entity)
        {
            Context.Set<T>().Add(entity);
        }

        public void Delete(T entity)
        {
            Context.Set<T>().Remove(entity);
        }
    }
}
