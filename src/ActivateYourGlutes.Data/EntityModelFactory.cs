namespace ActivateYourGlutes.Data
{
    /// <summary>
    /// Each factory owns one context, created with the factory; repositories made from another
    /// repository share that one's context.
    /// </summary>
    public class EntityModelFactory : IEntityModelFactory
    {
        readonly DataContext _context = new DataContext();

        public IRepository<T> GetRepository<T>() where T : class
        {
            return new Repository<T>(_context);
        }

        public IRepository<T2> GetRepository<T2>(IRepository repository) where T2 : class
        {
            return new Repository<T2>(((Repository)repository).Context);
        }
    }
}
