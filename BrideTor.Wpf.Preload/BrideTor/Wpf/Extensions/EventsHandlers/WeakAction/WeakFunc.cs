using System;

namespace BrideTor.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A Func&lt;TResult&gt; whose target is held weakly; Execute returns default(TResult) once the
    /// target is gone.
    /// </summary>
    public class WeakFunc<TResult> : WeakDelegate
    {
        public WeakFunc(Func<TResult> func)
            : base(func)
        {
        }

        public TResult Execute()
        {
            return TryInvoke(new object[0], out var result) ? (TResult)result : default;
        }
    }
}
