using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// 流程状态。
    /// </summary>
    public enum ProcEnum
    {
        None,
        /// <summary>
        /// Success has the same value as Next, so a switch cannot list both as cases, and ToString
        /// may return either name.
        /// </summary>
        Next,
        /// <summary>
        /// Next的别名
        /// </summary>
        Success = Next,
        /// <summary>
        /// Values keep counting from the alias, so Next and Success are 1, Failed 2, Error 3, Break
        /// 4 and Cancel 5. A member added above shifts every later number.
        /// </summary>
        Failed,
        Error,
        Break,
        Cancel,
        /// <summary>
        /// Cancel的别名，请用Cancel代替
        /// </summary>
        [Obsolete("用Cancel代替")]
        Cancle = Cancel,
    }

    /// <summary>
    /// 状态机状态类型
    /// </summary>
    public enum ProcedureState
    {
        /// <summary>
        /// 未初始化
        /// </summary>
        Uninitialized,
        /// <summary>
        /// 已经初始化
        /// </summary>
        Initialized,
        /// <summary>
        /// 正在运行
        /// </summary>
        Running,
        /// <summary>
        /// 已被中断
        /// </summary>
        Interrupted,
        /// <summary>
        /// 正在暂停
        /// </summary>
        Pausing,
        /// <summary>
        /// 已经暂停
        /// </summary>
        Paused,
        /// <summary>
        /// 继续中
        /// </summary>
        Continueing,
        /// <summary>
        /// 继续中的别名
        /// </summary>
        Proceeding =Continueing,
        /// <summary>
        /// 退出中
        /// </summary>
        Stopping,
        /// <summary>
        /// 已经退出
        /// </summary>
        Stoped,
        /// <summary>
        /// 流程执行成功
        /// </summary>
        Finished,
    }

    public interface IProcedure : ITransitionContainer, IDisposable
    {
        object InitialContext { get; set; }

        [Obsolete("建议使用LastContext和NextContext")]
        ProcedureContext Context { get; set; }
        List<ProcedureContext> ComplexContext { get; set; }

        ISolverContext SolverContext { get; set; }

        string NamePrev { get; set; }
        void Go();

        void SetBranchEvent(int index, ProcedureEvent @event);
        string Name { get; set; }

        /// <summary>
        /// 正在执行的异步任务。
        /// warning:异步任务请一定要继承自<see cref="ProcedureTask"/>
        /// </summary>
        Task WaitCurrentTask { get; }

        event Action RaiseInterrupt;
        event Action RaisePause;

        void CreateNew();

        void ExitState();
    }

    /// <summary>
    /// Which InitialContext and Context a call reaches depends on the static type of the reference,
    /// so implementers must supply both the hidden and the new members.
    /// </summary>
    public interface IProcedure<T> : IProcedure
        where T : class
    {
        new T InitialContext { get; set; }

        /// <summary>
        /// This member hides the base Context without repeating its Obsolete attribute, so code
        /// typed as IProcedure&lt;T&gt; gets no obsolete warning.
        /// </summary>
        new ProcedureContext<T> Context { get; set; }
    }

    public interface IProcedure<T, U> : IProcedure
        where T : class
        where U : class
    {
        new T InitialContext { get; set; }

        new ProcedureContext<U> Context { get; set; }
    }
}
