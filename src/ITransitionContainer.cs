using System.Collections.Generic;

namespace ZalmeFen.Procedure
{
    /// <summary>
    /// 转移容器。以<see cref="ProcedureEvent"/>作为索引的流程<see cref="IProcedure"/>索引容器。
    /// </summary>
    public interface ITransitionContainer
    {
        /// <summary>
        /// 向容器中添加转移。
        /// </summary>
        /// <param name="event">流程在本流程容器中执行状态完成后返回的流程执行结果事件。</param>
        /// <param name="targetState">本流程在状态机实例中执行完状态后转向下一步的目标流程实例。</param>
        void AddTransition(ProcedureEvent @event, IProcedure targetState);

        /// <summary>
        /// 检查转移容器是否存在指定索引的转移。
        /// </summary>
        /// <param name="event">要检查的转移索引。</param>
        /// <returns>转移容器是否存在指定索引的转移。</returns>
        bool HasTransition(ProcedureEvent @event);

        /// <summary>
        /// 从转移容器中移除指定索引的转移。
        /// </summary>
        /// <param name="event">要移除的转移的索引。</param>
        /// <returns>是否成功移除指定索引的转移。</returns>
        bool DeleteTransition(ProcedureEvent @event);

        /// <summary>
        /// 移除转移容器中所有的转移。
        /// </summary>
        void ClearTransition();

        /// <summary>
        /// 获取指定索引的转移的目标状态。
        /// </summary>
        /// <param name="event">要获取目标转移的索引。</param>
        /// <returns>指定索引的转移的目标状态。</returns>
        IProcedure TargetState(ProcedureEvent @event);

        /// <summary>
        /// 获取转移容器中所有包含的目标状态。
        /// </summary>
        /// <returns>转移容器中所有包含的目标状态。</returns>
        IEnumerable<IProcedure> GetAllTargets();
    }
}
