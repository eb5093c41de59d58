namespace Dralelin.ViewModel
{
    /// <summary>
    /// Represents the base type for all View-Models.
    /// </summary>
    public abstract class BaseViewModel : IViewModel
    {
        // Constructor.
        // It is protected because this class cannot be instantiated.
        protected BaseViewModel()
        {
        }
    }
}
