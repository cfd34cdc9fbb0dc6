// Stand-in for Prism.Events.IEventAggregator (Prism.Core), which the package registry here does not
// serve. Callers only keep a reference to it and pass it on, so it declares nothing.
namespace Prism.Events
{
    /// <summary>
    /// Hub for loosely coupled events between view models.
    /// </summary>
    public interface IEventAggregator
    {
    }
}
