namespace ActivateYourGlutes.Model.Providers
{
    /// <summary>
    /// Marks the providers that work over the model's data.
    /// </summary>
    public interface IProviderBase
    {
    }
}
