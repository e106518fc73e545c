using System;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// 带ProcedureContext<T>类型的AbstractProcedure类
    /// </summary>
    /// <typeparam name="T">ProcedureContext<U>中的U类型</typeparam>
    public abstract class AbstractProcedure<T> : AbstractProcedure, IProcedure<T> where T : class
    {
        [Obsolete("已改为InitialData")]
        public new T InitialContext { get => base.InitialContext as T; set => base.InitialContext = value; }//流程缓存
        public new T InitialData { get => base.InitialData as T; set => base.InitialData = value; }//流程缓存

        /// <summary>
        /// Yields null when the stored context is a plain ProcedureContext or one built for another
        /// type argument.
        /// </summary>
        public new ProcedureContext<T> Context { get => base.Context as ProcedureContext<T>; set => base.Context = value; }
    }

    /// <summary>
    /// T is the data received and U the data handed on; both live in the one Context.Data slot.
    /// </summary>
    public abstract class AbstractProcedure2<T, U> : AbstractProcedure where T : class where U : class
    {
        /// <summary>
        /// 当我希望交给下一个流程一个数据，但是我的流程不同于IProcedure时使用
        /// </summary>
        protected U NextData { set => Context.Data = value; }//这个是给下一个流程的

        /// <summary>
        /// 当我希望流程间传递数据，但是我的流程不同于IProcedure时使用
        /// </summary>
        protected T LastData => Context.Data as T;
    }

    /// <summary>
    /// 带ProcedureContext<T>类型的AbstractProcedure类
    /// </summary>
    /// <typeparam name="T">InitialContext类型</typeparam>
    /// <typeparam name="U">ProcedureContext<U>中的U类型。如果是一般流程，可以和T一致</typeparam>
    public abstract class AbstractProcedure<T, U> : AbstractProcedure, IProcedure<T, U>
        where T : class
        where U : class
    {
        [Obsolete("已改为InitialData")]
        public new T InitialContext { get => base.InitialContext as T; set => base.InitialContext = value; }//流程缓存
        public new T InitialData { get => base.InitialData as T; set => base.InitialData = value; }//流程缓存

        /// <summary>
        /// A context not built as ProcedureContext&lt;U&gt; reads as null here.
        /// </summary>
        public new ProcedureContext<U> Context { get => base.Context as ProcedureContext<U>; set => base.Context = value; }
    }
}
