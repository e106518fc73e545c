/*
 * One tracking record passed to observers: whether a state is entered or left, the record type,
 * state names, the event, and the consumer task's id.
 */
namespace ZalmeFen.Procedure
{
    public class StateTrackInfo
    {
        public bool IsEnter { get; set; }
        public TrackType TrackType { get; set; }
        public string StateName { get; set; }
        public string PrevStateName { get; set; }
        public string EventName { get; set; }
        public IProcedure CurrentProcedure { get; set; }
        public ProcedureEvent ProcedureEvent { get; set; }
        public long ThreadId {get;set;}
    }
}
