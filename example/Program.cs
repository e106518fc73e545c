using System;
using System.IO;
using Stylet;
using StyletIoC;
using ZalmeFen.Procedure;

// The host's part: a container from ProcedureModule with its one event aggregator, and IoC pointed at it.
var container = new StyletIoCContainer(new[] { typeof(Greet).Assembly }, new ProcedureModule());
IoC.GetInstance = container.Get;

var engine = new ScriptEngine();
engine.CreateStateMachineByFile(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "machine.sms"));

using var solver = new ProcedureSolver(engine.GetState("Start"), engine.GetEvent("EndEvent"));
solver.TrackStateEvent += info => Console.WriteLine(
    $"{(info.IsEnter ? "enter" : "exit ")} {info.StateName,-6} {info.TrackType,-12} {info.EventName}");
solver.Restart();
solver.ProcedureTask.Wait(TimeSpan.FromSeconds(10));
Console.WriteLine("Solver state: " + solver.State);
return solver.State == ProcedureState.Finished ? 0 : 1;

/// <summary>Says hello and starts the count in Context.Data.</summary>
public class Greet : SimpProcedure
{
    protected override ProcEnum Run()
    {
        Console.WriteLine("Hello from " + Name);
        Context.Data = 0;
        return ProcEnum.Success;
    }
}

/// <summary>Counts in Context.Data, carried from step to step; breaks out at three.</summary>
public class Counter : SimpProcedure
{
    protected override ProcEnum Run()
    {
        int count = (int)Context.Data + 1;
        Context.Data = count;
        Console.WriteLine("Count " + count);
        return count < 3 ? ProcEnum.Success : ProcEnum.Break;
    }
}

public class Farewell : SimpProcedure
{
    protected override ProcEnum Run()
    {
        Console.WriteLine("Goodbye after " + Context.Data + " counts");
        return ProcEnum.Success;
    }
}
