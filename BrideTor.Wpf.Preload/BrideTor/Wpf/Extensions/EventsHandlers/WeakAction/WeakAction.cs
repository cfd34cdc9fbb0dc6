using System;

namespace BrideTor.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An Action&lt;T&gt; whose target is held weakly; Execute does nothing once the target is gone.
    /// </summary>
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action)
            : base(action)
        {
        }

        public void Execute(T parameter)
        {
            TryInvoke(new object[] { parameter }, out _);
        }
    }
}
