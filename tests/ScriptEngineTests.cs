using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ZalmeFen.Procedure.Tests
{
    public class ScriptEngineTests
    {
        private const string PlantScript = @"
/* A machine in a namespace,
   with both kinds of comment */
namespace Plant {
    def EndEvent event;
    def Ready as event;              // both forms of event
    def Start(Pass) { branch 1 -> Ready; }
    def Work as Pass state { success -> Next; }
    def Refuse() { failed -> Failed; }
    def Last(Seven) { }
    7 -> EndEvent;                   // applies to Last, defined last before it
    Start -> Ready to Work;
    Work -> Next to Refuse;
    Refuse -> Failed to Last;
}";

        private static string FileOf(string script)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, script);
            return path;
        }

        [Fact]
        public void A_script_file_builds_a_machine_that_runs_through_its_branches_and_transitions()
        {
            var engine = new ScriptEngine();
            Assert.True(engine.CreateStateMachineByFile(FileOf(PlantScript)));

            Assert.Equal(new[] { "Start", "Work", "Refuse", "Last" }, engine.GetStateNames());
            Assert.Equal(new[] { "Start", "Work", "Refuse", "Last" }, ((IEnumerable<string>)engine).ToArray());
            Assert.Equal(engine.GetStateNames().Select(engine.GetState), engine.ToArray<IProcedure>());
            Assert.Equal(new[] { "EndEvent", "Ready", "Next", "Failed" }, engine.GetEventNames());
            Assert.IsType<Pass>(engine["Work"]);
            Assert.IsType<Refuse>(engine["Refuse"]);
            Assert.IsType<Seven>(engine["Last"]);
            Assert.Equal("Plant", engine["Work"].NamePrev);
            Assert.Same(engine["Work"], engine["Start"].TargetState(engine.GetEvent("Ready")));
            Assert.Null(engine.GetState("Missing"));
            Assert.Null(engine.GetEvent("Missing"));

            using var solver = Host.Solver(engine, out var entered);
            solver.Restart();
            Assert.True(Host.Ended(solver));
            // Refuse's Check fails, so it takes its failed branch.
            Assert.Equal(new[] { "Start", "Work", "Refuse", "Last" }, entered);
            Assert.Equal(ProcedureState.Finished, solver.State);
        }

        [Fact]
        public void Transform_rewires_the_machine_and_unwired_states_lose_their_transitions()
        {
            var engine = Host.Engine(PlantScript);

            Assert.True(engine.TransformByFile(FileOf("namespace Plant { Start -> Ready to Last; Last -> Back to Start; }")));

            Assert.Equal(new[] { engine["Last"] }, engine["Start"].GetAllTargets());
            Assert.Empty(engine["Work"].GetAllTargets());
            Assert.Contains("Back", engine.GetEventNames());
            using var solver = Host.Solver(engine, out var entered);
            solver.Restart();
            Assert.True(Host.Ended(solver));
            Assert.Equal(new[] { "Start", "Last" }, entered);
        }

        [Fact]
        public void A_machine_built_and_edited_by_calls_runs_as_wired()
        {
            var engine = new ScriptEngine();
            engine.CreateState("Pass", "Start");
            Assert.True(engine.TryCreateState("Refuse", "B"));
            engine.CreateState<Pass>("C", "Calls");
            Assert.True(engine.TryCreateState<Pass>("D"));
            engine.AddEvent("Start", "ToB", ProcEnum.Success);
            Assert.True(engine.TryAddEvent("B", "ToD", 2));
            engine.AddEvent("C", "EndEvent", 1);
            Assert.True(engine.TryAddEvent("D", "ToC", ProcEnum.Success));
            engine.ConnectState("ToB", "Start", "B");
            Assert.True(engine.TryConnectState("ToD", "B", "C"));
            engine.DeleteTransition("ToD", "B");
            Assert.False(engine.TryDeleteTransition("ToD", "B"));
            Assert.True(engine.TryConnectState("ToD", "B", "D"));
            engine.ConnectState("ToC", "D", "C");
            engine.ConnectState("Back", "C", "Start");
            engine.ClearTransition("C");
            Assert.True(engine.TryConnectState("Back", "C", "Start"));
            Assert.True(engine.TryClearTransition("C"));

            Assert.Empty(engine["C"].GetAllTargets());
            Assert.Equal("Calls", engine["C"].NamePrev);
            using var solver = Host.Solver(engine, out var entered);
            solver.Restart();
            Assert.True(Host.Ended(solver));
            Assert.Equal(new[] { "Start", "B", "D", "C" }, entered);
        }

        [Fact]
        public void Script_and_wiring_errors_throw_or_return_false()
        {
            var engine = Host.Engine("def A(Pass) { } def B(Pass) { } A -> Go to B;");

            Assert.Throws<ScriptException>(() => Host.Engine("def A(Unknown) { }"));
            Assert.Throws<ScriptException>(() => Host.Engine("def A(Pass) { } A -> Go to Nowhere;"));
            Assert.Throws<ScriptException>(() => Host.Engine("def A(Pass) { } A -> Go to A; A -> Go to A;"));
            Assert.Throws<ScriptException>(() => engine.CreateState("Unknown", "C"));
            Assert.False(engine.TryCreateState("Unknown", "C"));
            Assert.Throws<ScriptException>(() => engine.ConnectState("Go", "A", "A"));
            Assert.False(engine.TryConnectState("Go", "A", "A"));
            Assert.Throws<ScriptException>(() => engine.ConnectState("Go", "Nowhere", "A"));
            Assert.False(engine.TryConnectState("Go", "A", "Nowhere"));
            Assert.Throws<ScriptException>(() => engine.DeleteTransition("Stay", "A"));
            Assert.Throws<ScriptException>(() => engine.AddEvent("Nowhere", "Go", 1));
            Assert.False(engine.TryAddEvent("Nowhere", "Go", ProcEnum.Success));
            Assert.Throws<ScriptException>(() => engine.ClearTransition("Nowhere"));
            Assert.False(engine.TryClearTransition("Nowhere"));
            Assert.Same(engine["B"], engine["A"].TargetState(engine.GetEvent("Go")));
        }
    }
}
