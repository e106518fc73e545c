// Stand-in for Stylet's event aggregator (Stylet is not served by NuGet here): IHandle<T>,
// IEventAggregator and one implementation, with only the members that ZalmeFen.Procedure calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Stylet
{
    public interface IHandle<in TMessage>
    {
        void Handle(TMessage message);
    }

    public interface IEventAggregator
    {
        void Subscribe(object handler);

        void Unsubscribe(object handler);

        void Publish(object message);
    }

    /// <summary>
    /// Hands each message, on the publishing thread, to every subscribed handler whose IHandle&lt;T&gt;
    /// takes the message's type. Subscribing and unsubscribing are safe while other threads publish:
    /// a publish delivers to the handlers subscribed when it began.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly object gate = new object();
        private List<object> handlers = new List<object>();

        public void Subscribe(object handler)
        {
            lock (gate)
            {
                if (!handlers.Contains(handler))
                    handlers = new List<object>(handlers) { handler };
            }
        }

        public void Unsubscribe(object handler)
        {
            lock (gate)
            {
                handlers = handlers.Where(h => h != handler).ToList();
            }
        }

        public void Publish(object message)
        {
            List<object> current;
            lock (gate)
            {
                current = handlers;
            }
            foreach (object handler in current)
            {
                foreach (Type handle in handler.GetType().GetInterfaces())
                {
                    if (handle.IsGenericType && handle.GetGenericTypeDefinition() == typeof(IHandle<>)
                        && handle.GetGenericArguments()[0].IsInstanceOfType(message))
                    {
                        handle.GetMethod(nameof(IHandle<object>.Handle))
                            .Invoke(handler, BindingFlags.DoNotWrapExceptions, null, new[] { message }, null);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Service locator: resolves through the delegate that the program's start sets, e.g. to a
    /// StyletIoC.StyletIoCContainer's Get.
    /// </summary>
    public static class IoC
    {
        public static Func<Type, string, object> GetInstance { get; set; }

        public static T Get<T>(string key = null)
        {
            return (T)GetInstance(typeof(T), key);
        }
    }
}
