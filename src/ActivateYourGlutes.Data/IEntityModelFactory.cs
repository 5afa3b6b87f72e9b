namespace ActivateYourGlutes.Data
{
    public interface IEntityModelFactory
    {
        IRepository<T> GetRepository<T>() where T : class;
        /// <summary>
        /// A repository sharing the given repository's context.
        /// </summary>
        IRepository<T2> GetRepository<T2>(IRepository repository) where T2 : class;
    }
}
