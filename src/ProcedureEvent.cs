/*
 * A named event whose identity is a GUID string made per instance; transitions and branch events
 * match on EventID, so two events with one name stay distinct.
 */
using System;

namespace ZalmeFen.Procedure
{
    public class ProcedureEvent : ICloneable
    {
        protected object eventContext = null;//触发这一事件的上下文数据，需要时可由外界更改
        public ProcedureEvent(string eventName)
        {
            EventName = eventName;
        }
        public string EventID { get; } = Guid.NewGuid().ToString();//各个对象都可用这个区分是否是同一个事件

        public object EventContext
        {
            get { return eventContext; }
            set { eventContext = value; }
        }

        public string EventName { get; private set; }

        public object Clone()
        {
            // The clone keeps the same EventID, so it matches the original's transitions, and
            // shares its EventContext reference.
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return EventName;
        }
    }

    /// <summary>
    /// 带泛型数据的事件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ProcedureEvent<T> : ProcedureEvent
    {
        public ProcedureEvent(string name) : base(name)
        {

        }

        /// <summary>
        /// A context that is not a T reads as default(T).
        /// </summary>
        public new T EventContext { get => eventContext is T t ? t : default(T); set => eventContext = value; }
    }
}
