using Stylet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// The base of every step: the hooks that a step overrides, the run of the step on its Context
    /// (Go), its transitions keyed by the event's EventID, and the branch events that Go publishes.
    /// </summary>
    public abstract class AbstractProcedure : IProcedure
    {
        private readonly Dictionary<string, ProcedureTransition> transitions = new Dictionary<string, ProcedureTransition>();
        private readonly Dictionary<int, ProcedureEvent> branchEvents = new Dictionary<int, ProcedureEvent>();
        private Task currentTask = Task.CompletedTask;

        public object InitialContext { get => InitialData; set => InitialData = value; }
        public object InitialData { get; set; }
        public ProcedureContext Context { get; set; }
        public List<ProcedureContext> ComplexContext { get; set; }
        public ISolverContext SolverContext { get; set; }
        public string Name { get; set; }
        public string NamePrev { get; set; }

        /// <summary>
        /// The current run of Go; a completed task before any run.
        /// </summary>
        public Task WaitCurrentTask => currentTask;

        public event Action RaiseInterrupt;
        public event Action RaisePause;

        protected abstract bool Check();
        protected abstract void Init();
        /// <summary>
        /// The step itself, run on Context when Check passes.
        /// </summary>
        protected abstract ProcEnum Run();
        /// <summary>
        /// A value of 0 or more is taken as the branch instead of Run's result.
        /// </summary>
        protected abstract int Finish();
        /// <summary>
        /// Called when a pause, stop or interrupt cancels the step.
        /// </summary>
        protected abstract void Interupt();

        /// <summary>
        /// Asks the solver to interrupt this step, as ProcedureSolver.Interupt does.
        /// </summary>
        protected void OnRaiseInterrupt() => RaiseInterrupt?.Invoke();

        /// <summary>
        /// Asks the solver to pause this step, as ProcedureSolver.Pause does.
        /// </summary>
        protected void OnRaisePause() => RaisePause?.Invoke();

        public void CreateNew()
        {
            Init();
        }

        /// <summary>
        /// Runs the step, stores the branch in Context.EnumResult and publishes the branch event set
        /// for it. A cancellation after a pause calls Interupt and is rethrown as it came.
        /// </summary>
        public void Go()
        {
            var run = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            currentTask = run.Task;
            try
            {
#pragma warning disable CS0618 // ReSet clears the pause that a paused step was stopped with.
                Context.ReSet();
#pragma warning restore CS0618
                int result = (int)(Check() ? Run() : ProcEnum.Failed);
                int finish = Finish();
                Context.EnumResult = finish >= 0 ? finish : result;
                if (branchEvents.TryGetValue(Context.EnumResult, out ProcedureEvent branchEvent))
                {
                    IoC.Get<IEventAggregator>().Publish(branchEvent);
                }
                run.SetResult(true);
            }
            catch (Exception e) when (e is OperationCanceledException || e.InnerException is OperationCanceledException)
            {
                Interupt();
                run.SetCanceled();
                throw;
            }
            catch (Exception e)
            {
                run.SetException(e);
                throw;
            }
        }

        public virtual void ExitState()
        {
        }

        public void SetBranchEvent(int index, ProcedureEvent @event)
        {
            branchEvents[index] = @event;
        }

        public void AddTransition(ProcedureEvent @event, IProcedure targetState)
        {
            transitions.Add(@event.EventID, new ProcedureTransition(this, @event, targetState));
        }

        public bool HasTransition(ProcedureEvent @event)
        {
            return transitions.ContainsKey(@event.EventID);
        }

        public bool DeleteTransition(ProcedureEvent @event)
        {
            return transitions.Remove(@event.EventID);
        }

        public void ClearTransition()
        {
            transitions.Clear();
        }

        public IProcedure TargetState(ProcedureEvent @event)
        {
            return transitions.TryGetValue(@event.EventID, out ProcedureTransition transition) ? transition.Target : null;
        }

        public IEnumerable<IProcedure> GetAllTargets()
        {
            return transitions.Values.Select(t => t.Target);
        }

        public void Dispose()
        {
            transitions.Clear();
            branchEvents.Clear();
        }
    }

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
