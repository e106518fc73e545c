using System;
using System.Collections.Generic;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// First pass over a script: creates the states, registers the events and sets each state's
    /// branch events. A branch outside a state's block applies to the state defined last before it.
    /// </summary>
    public class BuildStateVisitor : StateMachineScriptBaseVisitor<object>
    {
        private readonly Dictionary<string, ProcedureEvent> eventDict;
        private readonly ScriptEngine engine;
        private string namePrev = "";
        private string lastState = "";

        public BuildStateVisitor(Dictionary<string, ProcedureEvent> eventDict, Dictionary<string, IProcedure> procedureDict)
        {
            this.eventDict = eventDict;
            engine = new DictionaryScriptEngine(eventDict, procedureDict);
        }

        public override object VisitNamespace(StateMachineScriptParser.NamespaceContext context)
        {
            namePrev = context.STRING().GetText();
            return VisitChildren(context);
        }

        public override object VisitDefState(StateMachineScriptParser.DefStateContext context)
        {
            return DefineState(context.STRING(1).GetText(), context.STRING(0).GetText(), context);
        }

        public override object VisitDefState2(StateMachineScriptParser.DefState2Context context)
        {
            // def N() { ... } names the state by its own type.
            return DefineState(context.STRING(context.STRING().Length - 1).GetText(), context.STRING(0).GetText(), context);
        }

        private object DefineState(string stateType, string name, Antlr4.Runtime.ParserRuleContext context)
        {
            engine.CreateState(stateType, name, namePrev);
            lastState = name;
            return VisitChildren(context);
        }

        public override object VisitDefEvent(StateMachineScriptParser.DefEventContext context)
        {
            string name = context.STRING().GetText();
            if (!eventDict.ContainsKey(name))
            {
                eventDict.Add(name, new ProcedureEvent(name));
            }
            return null;
        }

        public override object VisitDefBranch(StateMachineScriptParser.DefBranchContext context)
        {
            engine.AddEvent(lastState, context.STRING().GetText(), int.Parse(context.INT().GetText()));
            return null;
        }

        public override object VisitDefBranch2(StateMachineScriptParser.DefBranch2Context context)
        {
            // none, success, failed, error, break and cancel are ProcEnum names; a number stands for itself.
            engine.AddEvent(lastState, context.STRING().GetText(), Enum.Parse<ProcEnum>(context.branch_type.Text, true));
            return null;
        }
    }

    /// <summary>
    /// Second pass over a script: wires each "A -> E to B;" as ScriptEngine.ConnectState does.
    /// </summary>
    public class BuildTransitionVisitor : StateMachineScriptBaseVisitor<object>
    {
        private readonly ScriptEngine engine;

        public BuildTransitionVisitor(Dictionary<string, ProcedureEvent> eventDict, Dictionary<string, IProcedure> procedureDict)
        {
            engine = new DictionaryScriptEngine(eventDict, procedureDict);
        }

        public override object VisitDefTransition(StateMachineScriptParser.DefTransitionContext context)
        {
            engine.ConnectState(context.STRING(1).GetText(), context.STRING(0).GetText(), context.STRING(2).GetText());
            return null;
        }
    }

    /// <summary>
    /// A ScriptEngine over the dictionaries of the engine that runs the visitors, so that they build
    /// through its CreateState, AddEvent and ConnectState.
    /// </summary>
    internal class DictionaryScriptEngine : ScriptEngine
    {
        public DictionaryScriptEngine(Dictionary<string, ProcedureEvent> eventDict, Dictionary<string, IProcedure> procedureDict)
        {
            EventDict = eventDict;
            ProcedureDict = procedureDict;
        }
    }
}
