/*
 * Mutable progress state for a solver: position, repeat count, a flag and step names. The explicit
 * interface members expose the names read-only while the class setters stay public.
 */
namespace ZalmeFen.Procedure
{
    public class SolverContext : ISolverContext
    {
        public int Index { get; set; } = 0;//值为-1的话表示流程结束，此时外界不应再调用Run()方法
        public int RepeatTimes { get; set; } = 0;
        public bool Condition { get; set; } = false;
        public string LastProcedureName { get; set; }//流程解决者会实时更新此属性,当解决者运转至最后一个流程后，此属性保存了倒数第二个进程名

        public string CurrentProcedureName { get; set; }//流程解决者会实时更新此属性,执行流程前、流程中，此属性的值为自己，执行完后，此属性将为倒数第二个进程名

        string ISolverContext.LastProcedureName => LastProcedureName;

        string ISolverContext.CurrentProcedureName => CurrentProcedureName;
    }
}
