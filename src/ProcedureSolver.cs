/*
 * Runs a state machine of IProcedure states on one background task. Events published on the Stylet
 * event aggregator arrive in Handle and go into a blocking queue, and the consumer loop then does
 * one of three things: resumes the paused current state, follows a matching transition, or reports
 * the event as discarded. Nothing runs until a Restart overload stops any previous run, builds a
 * new queue and starts ConsumerTask through TaskFactory. Pause, Continue, Stop and Interupt act
 * from other threads on the shared queue, on the current state's context and on a side queue that
 * holds events while paused. State entries, exits, discards and errors go to IObserver
 * subscribers, and Stop, Pause, Continue, Interupt and Restart report their own names.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Stylet;

namespace ZalmeFen.Procedure
{
    public class ProcedureSolver : IEnumerable<IProcedure>, IObservable<StateTrackInfo>, IObservable<string>, IHandle<ProcedureEvent>, IDisposable
    {
        /// <summary>
        /// Subscription of the inner observer to call-name notifications; it is made in the
        /// constructor and released in Dispose.
        /// </summary>
        private IDisposable observerDisposeObj;
        private IEventAggregator eventAggregator;
        /// <summary>
        /// Shared with every state before it runs; holds the names of the current state and the
        /// state that last exited.
        /// </summary>
        private SolverContext SolverContext { get; set; } = new SolverContext();
        /// <summary>
        /// Event queue read only by ConsumerTask. Each Restart replaces it, and calling
        /// CompleteAdding on it lets the consumer loop finish once it is empty.
        /// </summary>
        protected BlockingCollection<ProcedureEvent> EventConsumer;
        /// <summary>
        /// Null until a Restart overload sets it, so Pause, Continue, Interupt and Handle need a
        /// run to have been started.
        /// </summary>
        protected IProcedure CurrentProcedure;
        /// <summary>
        /// Copied into the current state's context just before each run of it, so a change takes
        /// effect from the next run.
        /// </summary>
        public long ManualLevel { get; set; } = 0;
        private TaskFactory taskFactory = Task.Factory;
        /// <summary>
        /// 任务的起点
        /// </summary>
        protected IProcedure Start;
        /// <summary>
        /// Compared by EventID: Handle calls Pause for it, and the consumer loop resumes the
        /// current state when it takes ContinueEvent.
        /// </summary>
        protected ProcedureEvent PauseEvent = new ProcedureEvent("PauseEvent");
        protected ProcedureEvent ContinueEvent = new ProcedureEvent("ContinueEvent");
        private ProcedureEvent interuptEvent = new ProcedureEvent("InteruptEvent");

        /// <summary>
        /// When Handle receives this event, it completes the queue and sets State to Finished.
        /// </summary>
        protected ProcedureEvent EndEvent;

        /// <summary>
        /// Events held back while paused or pausing. Continue puts them back into the queue after
        /// ContinueEvent, and Restart empties it.
        /// </summary>
        private ConcurrentQueue<ProcedureEvent> midEventList = new ConcurrentQueue<ProcedureEvent>();
        private ProcedureObserver observer;
        /// <summary>
        /// True from Pause until the paused state's run has returned. Pause and Continue treat it
        /// like an already paused context.
        /// </summary>
        private bool pausing =false;

        /// <summary>
        /// Relays tracking and call-name notifications to the TrackStateEvent and TrackCallEvent
        /// events, so plain event handlers can follow the solver.
        /// </summary>
        private class ProcedureObserver : IObserver<StateTrackInfo>,IObserver<string>
        {
            private ProcedureSolver solver;

            public ProcedureObserver(ProcedureSolver solver_)
            {
                this.solver = solver_;
            }
            public void OnCompleted()
            {
            }
            public void OnError(Exception error)
            {
            }
            public void OnNext(StateTrackInfo value)
            {
                this.solver.TrackStateEvent?.Invoke(value);
            }

            public void OnNext(string value)
            {
                this.solver.TrackCallEvent?.Invoke(value);
            }
        }
        /// <summary>
        /// Does not start the run; a Restart overload does that. The event aggregator comes from
        /// Stylet's IoC, so the container must be set up before construction.
        /// </summary>
        public ProcedureSolver(IProcedure start, ProcedureEvent endEvent)
        {
            this.Start = start ?? throw new ProcedureException("Start 节点不能为空！");
            this.EndEvent = endEvent ?? throw new ProcedureException("结束事件不能为空！");
            this.EventConsumer = new BlockingCollection<ProcedureEvent>();
            State = ProcedureState.Initialized;
            observer = new ProcedureObserver(this);
            // The cast picks the string IObservable, since the class implements two Subscribe
            // methods. State tracking is subscribed separately for each run of the consumer loop.
            observerDisposeObj = ((IObservable<string>)this).Subscribe(observer);
            eventAggregator = IoC.Get<IEventAggregator>();
        }
        [Obsolete("该构造方式已取消，请用特指方式创建Solver")]
        public ProcedureSolver(ScriptEngine engine) : this(engine.GetState("Start"), engine.GetEvent("EndEvent"))
        {
            State = ProcedureState.Initialized;
            eventAggregator = IoC.Get<IEventAggregator>();
        }
        /// <summary>
        /// 流程任务创建的工厂方法，定制选项如：任务创建后的线程运行上下文、调度器等
        /// </summary>
        public TaskFactory TaskFactory
        {
            get { return taskFactory; }
            set { taskFactory = value; }
        }
        /// <summary>
        /// 中断处理的总入口，即该事件由流程自动触发，异构系统可以监听该事件进行自己的中断处理方式
        /// </summary>
        public ProcedureEvent InteruptEvent
        {
            get { return interuptEvent; }
        }
        /// <summary>
        /// 流程任务
        /// </summary>
        public Task ProcedureTask { get; private set; }

        private ProcedureState state = ProcedureState.Uninitialized;

        /// <summary>
        /// The setter raises SolverStateChanged only when the value really changes. It raises it on
        /// whichever thread set the value, passing the solver, the new state and the old state.
        /// </summary>
        public ProcedureState State
        {
            get => state;
            private set
            {
                if (state == value)
                    return;

                var previous = state;
                state = value;
                SolverStateChanged?.Invoke(this, value, previous);
            }
        }
        [Obsolete("请改用ProcedureStateChanged")]
        public event EventHandler<string> StateChanged
        {
            add
            {
                // Handlers added through the obsolete event are attached to ProcedureStateChanged,
                // so they receive the same state names.
                ProcedureStateChanged += value;
            }
            remove
            {
                ProcedureStateChanged -= value;
            }
        }


        /// <summary>
        /// Raised with the state's name each time RunCurrentProcedure starts that state, including
        /// when it resumes after Continue.
        /// </summary>
        public event EventHandler<string> ProcedureStateChanged;

        /// <summary>
        /// Raised with the state's name just before the state exits along a transition.
        /// </summary>
        public event EventHandler<string> ProcedureStateExitChanged;

        /// <summary>
        /// 流程状态改变事件，参数为（当前流程解算器，新状态值，旧状态值）
        /// </summary>
        public event Action<ProcedureSolver, ProcedureState, ProcedureState> SolverStateChanged;
        /// <summary>
        /// 设置跳转级别值
        /// </summary>
        public Enum ManualELevel { set { ManualLevel = Convert.ToInt64(value); } }

        /// <summary>
        /// Runs CurrentProcedure on the calling thread until Go returns. isCreateNew is true for a
        /// fresh entry and false when resuming after Continue. Cancellation exceptions, whether
        /// thrown directly or wrapped one level deep, only set isCancel. Any other exception raises
        /// ProcedureExceptionEvent and is rethrown wrapped, which ends the consumer loop.
        /// </summary>
        private void RunCurrentProcedure(bool isCreateNew,out bool isCancel)
        {
            isCancel = false;
            ProcedureStateChanged?.Invoke(this, CurrentProcedure.Name);
            // The finally block detaches both handlers, so a state that runs many times does not
            // collect duplicate handlers.
            CurrentProcedure.RaiseInterrupt += CurrentProcedure_RaiseInterrupt;
            CurrentProcedure.RaisePause += CurrentProcedure_RaisePause;
            CurrentProcedure.SolverContext = SolverContext;
            SolverContext.CurrentProcedureName = CurrentProcedure.Name;
            try
            {
                State = ProcedureState.Running;
                if (isCreateNew)
                {
                    CurrentProcedure.CreateNew();
                }
                CurrentProcedure.Context.ManualLevel = ManualLevel;
                CurrentProcedure.Go();
                // Go returned because of a pause. Events already queued are parked so they are not
                // handled before Continue, unless Continue has already queued its event. This
                // completes the pause here as well.
                if(CurrentProcedure.Context.IsPaused)
                {
                    ParkQueuedEvents();
                    pausing = false;
                }
            }
            catch (TaskCanceledException)
            {
                isCancel = true;
            }
            catch (OperationCanceledException)
            {
                isCancel = true;
            }
            catch (Exception e) when (e.InnerException is TaskCanceledException)
            {
                isCancel = true;
            }
            catch (Exception e) when (e.InnerException is OperationCanceledException)
            {
                isCancel = true;
            }
            catch (Exception e)
            {
                // Raised on the consumer thread before the exception is rethrown.
                ProcedureExceptionEvent?.Invoke(e);
                throw new Exception("流程" + CurrentProcedure.Name + "运行异常", e);
            }
            finally
            {
                CurrentProcedure.RaiseInterrupt -= CurrentProcedure_RaiseInterrupt;
                CurrentProcedure.RaisePause -= CurrentProcedure_RaisePause;
            }
        }
        /// <summary>
        /// Moves queued events to midEventList one by one, and stops once Continue's event is in the
        /// queue, so that it and the events queued with it are left for the consumer loop.
        /// </summary>
        private void ParkQueuedEvents()
        {
            // Example: if the queue holds A then B, both are parked. If it holds A, ContinueEvent,
            // B, nothing moves and the loop takes all three in that order.
            while (!EventConsumer.Contains(ContinueEvent) && EventConsumer.TryTake(out var parked))
            {
                midEventList.Enqueue(parked);
            }
        }
        /// <summary>
        /// 线程执行过程中异常回调
        /// </summary>
        public event Action<Exception> ProcedureExceptionEvent;
        /// <summary>
        /// Body of ProcedureTask. While it runs, the inner observer receives state tracking and
        /// Handle receives aggregator events. It runs the current state as a fresh entry, then
        /// takes queued events until the queue is completed and empty.
        /// </summary>
        private void ConsumerTask()
        {
            // ProcedureTask may not be assigned yet when this task starts.
            var taskId = Task.CurrentId ?? 0;
            System.Threading.Thread.CurrentThread.Name = "Procedure Task";
            using (((IObservable<StateTrackInfo>)this).Subscribe(observer))
            { 
            // Removed again in finally, so Handle only gets aggregator events while this loop is
            // running.
            eventAggregator.Subscribe(this);
            try
            {
                bool isCancel = false;
                TrackState(new StateTrackInfo()
                {
                    IsEnter = true,
                    TrackType = TrackType.Start,
                    PrevStateName = "",
                    CurrentProcedure = Start,
                    StateName = Start.Name,
                    ProcedureEvent = null,
                    EventName = "",
                    ThreadId = taskId
                }) ;
                RunCurrentProcedure(true, out isCancel); //initialized..
                TrackState(new StateTrackInfo()
                {
                    IsEnter =false,
                    TrackType = isCancel?TrackType.Cancel : TrackType.Normal,
                    PrevStateName = "",
                    CurrentProcedure = Start,
                    StateName = Start.Name,
                    ProcedureEvent = null,
                    EventName = "",
                    ThreadId = taskId
                });

                // Blocks while the queue is empty. It ends once CompleteAdding has been called by
                // Stop, by Dispose or by Handle on EndEvent, and the remaining events have been
                // taken.
                foreach (var e in EventConsumer.GetConsumingEnumerable())
                {
                    // ContinueEvent resumes the same state without CreateNew, and that run is
                    // reported as a Continue entry.
                    if (e.EventID == ContinueEvent.EventID)
                    {
                            TrackState(new StateTrackInfo()
                            {
                                IsEnter = true,
                                TrackType = TrackType.Continue,
                                PrevStateName = CurrentProcedure.Name,
                                CurrentProcedure = CurrentProcedure,
                                StateName = CurrentProcedure.Name,
                                EventName = ContinueEvent.EventName,
                                ProcedureEvent = ContinueEvent,
                                ThreadId = taskId
                            });
                        RunCurrentProcedure(false, out isCancel);
                            TrackState(new StateTrackInfo()
                            {
                                IsEnter = false,
                                TrackType = isCancel ? TrackType.Cancel : TrackType.Normal,
                                PrevStateName = "",
                                CurrentProcedure = CurrentProcedure,
                                StateName = CurrentProcedure.Name,
                                ProcedureEvent = null,
                                EventName = "",
                                ThreadId = taskId
                            });
                        }
                        else if (CurrentProcedure.HasTransition(e))
                    {
                        // The trigger is stored before ExitState, so the exiting state can read
                        // which event made it leave.
                        CurrentProcedure.Context.TriggerEvent = e;
                        ProcedureStateExitChanged?.Invoke(this, CurrentProcedure.Name);
                        CurrentProcedure.ExitState();
                        this.SolverContext.LastProcedureName = this.CurrentProcedure.Name;
                        var target_state = CurrentProcedure.TargetState(e);
                        // The target shares the same context object, so context data passes from
                        // state to state.
                        target_state.Context = CurrentProcedure.Context;
                            TrackState(new StateTrackInfo()
                            {
                                IsEnter = true,
                                TrackType = TrackType.Normal,
                                PrevStateName = CurrentProcedure.Name,
                                StateName = target_state.Name,
                                CurrentProcedure = target_state,
                                ProcedureEvent = e,
                                EventName = e.EventName,
                                ThreadId = taskId
                            });
                            // Assigned after the enter record, so that record's PrevStateName
                            // still names the state being left.
                            CurrentProcedure = target_state; //transition...
                        RunCurrentProcedure(true, out isCancel);
                        TrackState(new StateTrackInfo()
                            {
                                IsEnter = false,
                                TrackType = isCancel ? TrackType.Cancel : TrackType.Normal,
                                PrevStateName = CurrentProcedure.Name,
                                StateName = CurrentProcedure.Name,
                                CurrentProcedure = CurrentProcedure,
                                ProcedureEvent = null,
                                EventName = "",
                                ThreadId = taskId
                            });
                    }
                    else
                            TrackState(new StateTrackInfo()
                            {
                                TrackType = TrackType.DiscardEvent,
                                PrevStateName = "",
                                CurrentProcedure = CurrentProcedure,
                                StateName = CurrentProcedure.Name,
                                ProcedureEvent = e,
                                EventName = e.EventName,
                                ThreadId = taskId
                            });
                }
            }
            catch (Exception e)
            {
                    TrackState(new StateTrackInfo()
                    {
                        IsEnter = false,
                        TrackType = TrackType.StateError,
                        PrevStateName = CurrentProcedure.Name,
                        StateName = CurrentProcedure.Name,
                        CurrentProcedure = CurrentProcedure,
                        ProcedureEvent = null,
                        EventName = "",
                        ThreadId = taskId
                    });
                    throw new Exception("Consumer Task Exit", e);
            }
                finally
                {
                    eventAggregator.Unsubscribe(this);
                }
            }
        }
        #region 暂停事件处理
        /// <summary>
        /// Pause and interrupt requests from a state go through the aggregator and come back in
        /// Handle, which calls Pause or Interupt.
        /// </summary>
        private void CurrentProcedure_RaiseInterrupt()
        {
            eventAggregator.Publish(InteruptEvent);
        }

        private void CurrentProcedure_RaisePause()
        {
            eventAggregator.Publish(PauseEvent);
        }
        #endregion

        /// <summary>
        /// 遍历所有状态工具函数
        /// </summary>
        /// <param name="firstNode"></param>
        /// <param name="visited"></param>
        /// <returns>所有可遍历的状态</returns>
        private IEnumerable<IProcedure> Traversal(IProcedure firstNode, ConcurrentBag<IProcedure> visited)
        {
            if (firstNode == null)
                yield break;

            foreach (var node in firstNode.GetAllTargets())
            {
                if (!visited.Contains(node))
                {
                    visited.Add(node);
                    yield return node;
                    foreach (var t in Traversal(node, visited))
                        yield return t;
                }
            }
        }
        /// <summary>
        /// 获取所有可遍历的状态迭代器
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IProcedure> GetEnumerator()
        {
            yield return Start;
            foreach (var t in Traversal(Start, new ConcurrentBag<IProcedure> { Start }))
                yield return t;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// 流程中断
        /// </summary>
        /// <returns>是否成功中断</returns>
        public bool Stop()
        {
            TrackCallname();
            State = ProcedureState.Stopping;
            //先清理掉未执行事件
            while (EventConsumer.TryTake(out _))
            {
            }
            Exception exp = null;
            // Skipped before the first Restart, when CurrentProcedure is null, and when the state
            // is already paused.
            if (CurrentProcedure != null && !CurrentProcedure.Context.IsPaused)
            {
                CurrentProcedure.Context.Pause();
                try
                {
                    CurrentProcedure.WaitCurrentTask.Wait();
                }
                catch(Exception e)
                {
                    exp = e;
                }
            }
            while (EventConsumer.TryTake(out _))
            {
            }

            // Completing an already completed queue does nothing, so Stop can run repeatedly.
            EventConsumer.CompleteAdding();
            if(ProcedureTask != null)
            {
                try
                {
                    ProcedureTask.Wait();
                }
                catch(Exception e)
                {
                    if(exp != null)
                    {
                        throw new Exception("WaitCurrentTask 等待异常", exp);
                    }
                    throw new Exception("ProcedureTask 等待异常", e);
                }
            }

            State = ProcedureState.Stoped;
            return true;
        }
        /// <summary>
        /// 启动流程
        /// </summary>
        /// <returns>
        /// 是否重启成功
        /// </returns>
        public bool Restart()
        {
            TrackCallname();
            if (!Stop())
            {
                return false;
            }
            // Refuses to start while the current queue still accepts events.
            if (EventConsumer != null && !EventConsumer.IsAddingCompleted)
            {
                return false;
            }
            CurrentProcedure = Start;
            pausing = false;
            if (Start.Context == null)
            {
                Start.Context = new ProcedureContext();
            }
            while (midEventList.TryDequeue(out var e))
            {
            }
            EventConsumer = new BlockingCollection<ProcedureEvent>();
            // Uses the TaskFactory property, so its scheduler and options decide where the
            // consumer loop runs.
            ProcedureTask = taskFactory.StartNew(ConsumerTask);
            return true;
        }

        /// <summary>
        /// 重启Procedure
        /// </summary>
        /// <param name="context">启动时需要初始化的流程上下文数据</param>
        /// <returns></returns>
        public bool Restart(ProcedureContext context)
        {
            if (!Stop())
            {
                return false;
            }
            Start.Context = context;
            return Restart();
        }
        /// <summary>
        /// 指定重启状态
        /// </summary>
        /// <param name="procedure">可启动的流程状态</param>
        /// <returns></returns>
        public bool Restart(IProcedure procedure)
        {
            TrackCallname();
            if (!Stop())
            {
                return false;
            }
            if (EventConsumer != null && !EventConsumer.IsAddingCompleted)
            {
                return false;
            }

            CurrentProcedure = procedure ?? throw new ProcedureException("开始节点不能为空！");
            pausing = false;
            if (procedure.Context == null)
            {
                procedure.Context = new ProcedureContext();
            }
            while (midEventList.TryDequeue(out var e))
            {
            }
            EventConsumer = new BlockingCollection<ProcedureEvent>();
            ProcedureTask = taskFactory.StartNew(ConsumerTask);
            return true;
        }
        /// <summary>
        /// 指定流程状态和上下文
        /// </summary>
        /// <param name="procedure">可启动的流程状态</param>
        /// <param name="context">启动时需要初始化的流程上下文数据</param>
        /// <returns></returns>
        public bool Restart(IProcedure procedure, ProcedureContext context)
        {
            if (!Stop())
            {
                return false;
            }
            // The given context replaces the state's own context before Restart(procedure) starts
            // from it.
            procedure.Context = context;
            return Restart(procedure);
        }
        /// <summary>
        /// 暂停
        /// </summary>
        /// <returns>
        /// 是否成功暂停
        /// </returns>
        public bool Pause()
        {
            TrackCallname();
            if (CurrentProcedure.Context.IsPaused || pausing)
            {
                return false;
            }
            State = ProcedureState.Pausing;
            pausing = true;
            while (EventConsumer.TryTake(out var queued))
            {
                midEventList.Enqueue(queued);
            }
            CurrentProcedure.Context.Pause();
            // Runs on Task.Factory's default scheduler, not on the TaskFactory property.
            var t = Task.Factory.StartNew(() =>
            {
                try
                {
                    CurrentProcedure.WaitCurrentTask.Wait();
                }
                finally
                {
                    ParkQueuedEvents();
                    pausing = false;
                    State = ProcedureState.Paused;
                }
            }
            );
            return true;
        }

        /// <summary>
        /// 继续运行
        /// </summary>
        /// <returns>
        /// 是否继续成功
        /// </returns>
        public bool Continue()
        {
            TrackCallname();
            if (CurrentProcedure.Context.IsPaused || pausing)
            {
                State = ProcedureState.Proceeding;

                EventConsumer.Add(ContinueEvent);
                while (midEventList.TryDequeue(out var e))
                {
                    EventConsumer.Add(e);
                }
                State = ProcedureState.Running;
            return true;
        }
            return false;
        }
        /// <summary>
        /// 中断，跳转到InterruptEvent
        /// </summary>
        /// <returns></returns>
        public bool Interupt()
        {
            TrackCallname();
            if (CurrentProcedure.Context.IsPaused || pausing)
            {
                return true;
            }
            CurrentProcedure.Context.Pause();
            State = ProcedureState.Interrupted;
            
            return true;
        }

        /// <summary>
        /// Receives ProcedureEvents published on the aggregator and compares them by EventID.
        /// EndEvent completes the queue, so the loop ends after the events already queued. Pause
        /// and interrupt events call Pause and Interupt. While the state is paused, other events
        /// are parked; otherwise they are queued unless the queue is completed.
        /// </summary>
        public void Handle(ProcedureEvent @event)
        {
            if (@event.EventID == EndEvent.EventID)
            {
                EventConsumer.CompleteAdding();
                State = ProcedureState.Finished;
            }
            else if (@event.EventID == PauseEvent.EventID)
                Pause();
            else if (@event.EventID == InteruptEvent.EventID)
                Interupt();
            else if (CurrentProcedure.Context.IsPaused)
                midEventList.Enqueue(@event);
            else if (!EventConsumer.IsAddingCompleted)
            {
                try
                {
                    EventConsumer.Add(@event);
                }
                catch (InvalidOperationException)
                {
                    // Adding was completed after the check above: the event is dropped as well.
                }
            }
            
        }
        #region StateTrack
        /// <summary>
        /// Raised through the inner observer: TrackCallEvent while its call-name subscription
        /// lasts, TrackStateEvent only while a consumer loop runs.
        /// </summary>
        public event Action<StateTrackInfo> TrackStateEvent;
        public event Action<string> TrackCallEvent;
        /// <summary>
        /// Each list is guarded by locking the list itself, and Unsubscriber locks the same list.
        /// </summary>
        private List<IObserver<StateTrackInfo>> observers = new List<IObserver<StateTrackInfo>>();
        private List<IObserver<string>> stringObservers = new List<IObserver<string>>();

        IDisposable IObservable<StateTrackInfo>.Subscribe(IObserver<StateTrackInfo> observer)
        {
            lock (this.observers)
                this.observers.Add(observer);
            return new Unsubscriber<StateTrackInfo>(this.observers, observer);
        }

        /// <summary>
        /// Observers run synchronously on the consumer thread, so a slow observer delays the state
        /// machine.
        /// </summary>
        private void TrackState(StateTrackInfo info)
        {
            // A copy, as other threads may subscribe or stop tracking meanwhile.
            IObserver<StateTrackInfo>[] current;
            lock (this.observers)
                current = this.observers.ToArray();
            foreach (var o in current)
                o.OnNext(info);
        }

        /// <summary>
        /// Signals completion and removes every observer, including the inner one behind
        /// TrackStateEvent and TrackCallEvent. State tracking resumes only when a new consumer loop
        /// subscribes it again. Locks are taken on observers first, then on stringObservers.
        /// </summary>
        public void StopTrack()
        {
            lock (this.observers)
            lock (this.stringObservers)
            {
                foreach (var o in this.observers)
                    o.OnCompleted();
                foreach (var o in this.stringObservers)
                    o.OnCompleted();
                this.observers.Clear();
                this.stringObservers.Clear();
            }
        }
        /// <summary>
        /// CallerMemberName supplies the caller's name, for example "Pause" when called from Pause.
        /// </summary>
        private void TrackCallname([CallerMemberName] string info = null)
        {
            IObserver<string>[] current;
            lock (this.stringObservers)
                current = this.stringObservers.ToArray();
            foreach (var o in current)
                o.OnNext(info);
        }
        IDisposable IObservable<string>.Subscribe(IObserver<string> observer)
        {
            lock (this.stringObservers)
                this.stringObservers.Add(observer);
            return new Unsubscriber<string>(this.stringObservers, observer);
        }
        #endregion

        #region Dispose

        private bool disposedValue;

        /// <summary>
        /// Removes one observer from the shared list under that list's lock. Disposing twice is
        /// harmless, since Contains is checked first.
        /// </summary>
        private class Unsubscriber<T> : IDisposable
        {
            List<IObserver<T>> _observers;
            IObserver<T> _observer;

            internal Unsubscriber(List<IObserver<T>> observers, IObserver<T> observer)
            {
                this._observers = observers;
                this._observer = observer;
            }

            public void Dispose()
            {
                lock (_observers)
                    if (_observer != null && _observers.Contains(_observer))
                        _observers.Remove(_observer);
            }
        }

        /// <summary>
        /// Runs once. It releases the call-name subscription, completes the queue and waits for the
        /// consumer loop to take the remaining events and end. Then it disposes the task and the
        /// queue.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                }

                this.observerDisposeObj?.Dispose();

                if (this.EventConsumer != null)
                {
                    this.EventConsumer.CompleteAdding();
                }
                if (this.ProcedureTask != null)
                {
                    this.ProcedureTask.Wait();
                    this.ProcedureTask.Dispose();
                }
                // Disposed only once the consumer loop has left it.
                this.EventConsumer?.Dispose();
                this.EventConsumer = null;
                this.ProcedureTask = null;


                this.disposedValue = true;
            }
        }

        ~ProcedureSolver()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            this.Dispose(disposing: false);
        }

        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            this.Dispose(disposing: true);
            // Keeps the finalizer from running the cleanup a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
