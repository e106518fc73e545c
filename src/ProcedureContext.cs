/*
 * Holds one run's state for a step: a cancellation source used as the pause signal, the triggering
 * event, data passed between steps, the pause flag and the branch result. AbstractProcedure.Go
 * calls ReSet before Check and Run, so each run starts unpaused on a fresh source. Pause and
 * Cancel cancel that source, and Delay, CheckPause and IsPauseRequested read it, so a step must
 * poll these to stop.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ZalmeFen.Procedure
{
    public class ProcedureContext
    {
        public ProcedureContext()
        {
            ReSet();
        }

        /// <summary>
        /// The copy shares the same Token source, so pausing either context reaches both;
        /// ManualLevel is not copied and stays 0.
        /// </summary>
        public ProcedureContext(ProcedureContext p)
        {
            Token = p.Token;
            TriggerEvent = p.TriggerEvent;
            IsPaused = p.IsPaused;
            EnumResult = p.EnumResult;
            Data = p.Data;
        }

        /// <summary>
        /// 暂停控制
        /// </summary>
        public CancellationTokenSource Token { get; private set; }

        /// <summary>
        /// 暂时的方法
        /// </summary>
        /// <param name="mills"></param>
        public void Delay(int mills)
        {
            // When paused, Wait throws an AggregateException wrapping a TaskCanceledException,
            // which Go's InnerException filter still catches.
            Task.Delay(mills, Token.Token).Wait();
        }

        [System.Obsolete("请用外部的Pause")]
        public void Pause()
        {
            // IsPaused stays true until the next ReSet.
            Token?.Cancel();
            IsPaused = true;
        }

        [System.Obsolete("请用Pause代替")]
        public void Cancel()

        {
            Token?.Cancel();
            IsPaused = true;
        }

        public void CheckPause()
        {
            // Throws OperationCanceledException directly, matched by Go's first filter.
            Token.Token.ThrowIfCancellationRequested();
        }

        [System.Obsolete("请用CheckPause代替")]
        public void CheckCancel()

        {
            Token.Token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// 是否请求暂停
        /// </summary>
        /// <returns></returns>
        public bool IsPauseRequested()
        {
            return Token.Token.IsCancellationRequested;
        }

        [System.Obsolete("请用IsPauseRequested代替")]
        public bool IsCancellationRequested()
        {
            return Token.Token.IsCancellationRequested;
        }

        [System.Obsolete("请勿调用")]
        public void ReSet()
        {
            // Copies made earlier keep the previous source, so a later Pause here no longer
            // reaches them.
            Token = new CancellationTokenSource();
            IsPaused = false;
        }

        /// <summary>
        /// 这个触发事件（若没有触发则为空）
        /// </summary>
        public ProcedureEvent TriggerEvent { get; set; } = null;
        /// <summary>
        /// 由上一个过程传入的数据（若没有数据则为空）
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// MFSM级流程的 权重
        /// </summary>
        public long ManualLevel { get; set; } = 0;

        /// <summary>
        /// T过程的暂停是人工的
        /// </summary>
        public bool IsPaused { get; set; } = false;

        /// <summary>
        /// 枚举结果
        /// </summary>
        public int EnumResult { get; set; }
    }

    public class ProcedureContext<T> : ProcedureContext where T : class
    {
        public ProcedureContext()
        {

        }

        public ProcedureContext(ProcedureContext p) : base(p)
        {

        }

        /// <summary>
        /// The new context shares this Token, and reading its Data returns null if the object is
        /// not a U.
        /// </summary>
        public ProcedureContext<U> To<U>() where U : class
        {
            return new ProcedureContext<U>(this);
        }

        /// <summary>
        /// A stored object of another type reads as null rather than throwing.
        /// </summary>
        public new T Data { get => base.Data as T; set => base.Data = value; }
    }
}
