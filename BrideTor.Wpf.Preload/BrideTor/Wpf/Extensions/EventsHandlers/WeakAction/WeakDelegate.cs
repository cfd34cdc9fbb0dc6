using System;
using System.Reflection;

namespace BrideTor.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target weakly, so a subscriber is not kept alive by it. A static method is
    /// held as it is. A lambda that captures locals has a compiler-made target that nothing else
    /// holds, so it can be collected at once: pass a method of a living object.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate @delegate)
        {
            if (@delegate == null)
                throw new ArgumentNullException(nameof(@delegate));
            _method = @delegate.Method;
            if (@delegate.Target != null)
                _target = new WeakReference(@delegate.Target);
        }

        /// <summary>
        /// Calls the method on its target; does nothing and returns false once the target is gone.
        /// </summary>
        protected bool TryInvoke(object[] arguments, out object result)
        {
            result = null;
            object target = null;
            if (_target != null && (target = _target.Target) == null)
                return false;
            result = _method.Invoke(target, arguments);
            return true;
        }
    }
}
