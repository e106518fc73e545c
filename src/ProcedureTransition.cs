/*
 * Fixed record of one edge: the step an event leads from and to; AbstractProcedure keys these by
 * the trigger's EventID.
 */
namespace ZalmeFen.Procedure
{
    public sealed class ProcedureTransition
    {
        public IProcedure Source { get; }
        public IProcedure Target { get; }
        public ProcedureEvent Trigger { get; }

        public ProcedureTransition(IProcedure source, ProcedureEvent trigger, IProcedure target)
        {
            Source = source;
            Target = target;
            Trigger = trigger;
        }
    }
}
