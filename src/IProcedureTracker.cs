using System;
using System.Runtime.CompilerServices;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// Normal is 0 and is the default TrackType value. Start is 1, Cancel 2, Continue 3, StateError
    /// 4 and DiscardEvent 5. Reordering members changes the numbers seen by any code that casts
    /// these values to int or stores them. The same values are passed to both EnterState and
    /// ExitState.
    /// </summary>
    public enum TrackType
    {
        /// <summary>
        /// 常规跟踪点。
        /// </summary>
        Normal,
        /// <summary>
        /// 开始流程的跟踪点
        /// </summary>
        Start,
        /// <summary>
        /// 取消流程的跟踪点
        /// </summary>
        Cancel,
        /// <summary>
        /// 继续流程的跟踪点
        /// </summary>
        Continue,
        /// <summary>
        /// 状态发生错误的跟踪点
        /// </summary>
        StateError,
        /// <summary>
        /// 丢弃事件的跟踪点
        /// </summary>
        DiscardEvent,
    }

    /// <summary>
    /// 流程追踪器接口。
    /// </summary>
    public interface IProcedureTracker : IObserver<StateTrackInfo>, IObserver<string>
{
        /// <summary>
        /// 记录正在调用流程的某方法。
        /// </summary>
        /// <param name="methodName">方法名，使用时可不填，则自动取调用此方法的方法名</param>
        void RecordCallingMethod([CallerMemberName] string methodName = null);

        /// <summary>
        /// 进入某个状态
        /// </summary>
        /// <param name="trackType">跟踪点类型</param>
        /// <param name="stateName">当前状态名</param>
        /// <param name="prevStateName">上一状态名</param>
        /// <param name="eventName">接收到的事件</param>
        /// <param name="currentProcedure">当前的流程</param>
        /// <param name="procedureEvent">触发的事件</param>
        /// <param name="ThreadId">线程ID</param>
        void EnterState(TrackType trackType, string stateName, string prevStateName, string eventName, IProcedure currentProcedure, ProcedureEvent procedureEvent, long ThreadId);

        /// <summary>
        /// 退出某个状态
        /// </summary>
        /// <param name="trackType">跟踪点类型</param>
        /// <param name="stateName">当前状态名</param>
        /// <param name="currentProcedure">当前的流程</param>
        /// <param name="ThreadId">线程ID</param>
        void ExitState(TrackType trackType, string stateName, IProcedure currentProcedure, long ThreadId);
    }
}
