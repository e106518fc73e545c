/*
 * Solver context contract: settable index, repeat count and condition, plus two read-only
 * procedure names.
 */
namespace ZalmeFen.Procedure
{
    public interface ISolverContext
    {
        int Index { get; set; }
        int RepeatTimes { get; set; }
        bool Condition { get; set; }
        string LastProcedureName { get;}
        string CurrentProcedureName { get;}
    }
}
