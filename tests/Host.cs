using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Stylet;
using StyletIoC;
using Xunit;
using ZalmeFen.Procedure;

// IoC and the event aggregator are process-wide, and solvers run on their own tasks.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalmeFen.Procedure.Tests
{
    /// <summary>
    /// Does the host's part once for the run, as the example does, and joins engine and solver.
    /// </summary>
    internal static class Host
    {
        [ModuleInitializer]
        internal static void Start()
        {
            var container = new StyletIoCContainer(new[] { typeof(Host).Assembly }, new ProcedureModule());
            IoC.GetInstance = container.Get;
        }

        public static ScriptEngine Engine(string script)
        {
            var engine = new ScriptEngine();
            engine.CreateStateMachine(script);
            return engine;
        }

        /// <summary>
        /// A solver from "Start" to "EndEvent" that records the name of each state it enters.
        /// </summary>
        public static ProcedureSolver Solver(ScriptEngine engine, out ConcurrentQueue<string> entered)
        {
            var solver = new ProcedureSolver(engine["Start"], engine.GetEvent("EndEvent"));
            var names = entered = new ConcurrentQueue<string>();
            solver.ProcedureStateChanged += (sender, name) => names.Enqueue(name);
            return solver;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Waits for the run to end on EndEvent, Stop or a fault.
        /// </summary>
        public static bool Ended(ProcedureSolver solver)
        {
            return ((IAsyncResult)solver.ProcedureTask).AsyncWaitHandle.WaitOne(5000);
        }
    }

    public class Pass : SimpProcedure
    {
        protected override ProcEnum Run() => ProcEnum.Success;
    }

    public class Refuse : Pass
    {
        protected override bool Check() => false;
    }

    /// <summary>
    /// Its Finish value, 7, is its branch.
    /// </summary>
    public class Seven : Pass
    {
        protected override int Finish() => 7;
    }

    public class Boom : SimpProcedure
    {
        protected override ProcEnum Run() => throw new InvalidOperationException("boom");
    }

    /// <summary>
    /// Keeps the context of the event that it was entered on.
    /// </summary>
    public class Reader : Pass
    {
        public object Seen;

        protected override ProcEnum Run()
        {
            Seen = Context.TriggerEvent?.EventContext;
            return ProcEnum.Success;
        }
    }

    /// <summary>
    /// Runs until released, checking for a pause; counts its Init, runs and Interupt calls.
    /// </summary>
    public class Gate : SimpProcedure
    {
        public readonly SemaphoreSlim Release = new SemaphoreSlim(0);
        public readonly ManualResetEventSlim Running = new ManualResetEventSlim();
        public int Inits, Runs, Interupts;

        protected override void Init() => Inits++;

        protected override void Interupt() => Interupts++;

        protected override ProcEnum Run()
        {
            Runs++;
            Running.Set();
            while (!Release.Wait(5))
            {
                Context.CheckPause();
            }
            return ProcEnum.Success;
        }
    }

    /// <summary>
    /// Like Gate, but sees no pause: it runs on until released.
    /// </summary>
    public class Deaf : Gate
    {
        protected override ProcEnum Run()
        {
            Runs++;
            Running.Set();
            Release.Wait();
            return ProcEnum.Success;
        }
    }

    /// <summary>
    /// On its first run asks the solver for a pause, and succeeds when run again.
    /// </summary>
    public class PauseSelf : SimpProcedure
    {
        public int Runs, Interupts;

        protected override void Interupt() => Interupts++;

        protected virtual void Raise() => OnRaisePause();

        protected override ProcEnum Run()
        {
            if (Runs++ == 0)
            {
                Raise();
                Context.Delay(5000);
            }
            return ProcEnum.Success;
        }
    }

    public class InterruptSelf : PauseSelf
    {
        protected override void Raise() => OnRaiseInterrupt();
    }

    public class Box
    {
        public string Text;
    }

    public class Note
    {
        public string Text;
    }

    /// <summary>
    /// Hands its typed InitialData on in its typed Context.
    /// </summary>
    public class First : SimpProcedure<Box>
    {
        protected override ProcEnum Run()
        {
            Context.Data = InitialData;
            return ProcEnum.Success;
        }
    }

    public class Second : SimpProcedure<Box, Box>
    {
        protected override ProcEnum Run()
        {
            Context.Data = new Box { Text = Context.Data.Text + InitialData.Text };
            return ProcEnum.Success;
        }
    }

    public class Third : SimpProcedure2<Box, Note>
    {
        protected override ProcEnum Run()
        {
            NextData = new Note { Text = LastData.Text + "!" + SolverContext.CurrentProcedureName };
            return ProcEnum.Success;
        }
    }
}
