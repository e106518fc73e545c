/*
 * Registers every IProcedure implementation with the StyletIoC container.
 */
using StyletIoC;
namespace ZalmeFen.Procedure
{
    public class ProcedureModule : StyletIoCModule
    {
        protected override void Load()
        {
            Bind<IProcedure>().ToAllImplementations();
        }
    }
}
