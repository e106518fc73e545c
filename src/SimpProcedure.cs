/*
 * Abstract bases that supply default Check, Finish, Init and Interupt overrides, so a derived
 * state only implements the remaining members of its base. The four classes differ only in the
 * base they extend: AbstractProcedure, its one- and two-parameter generic forms, and
 * AbstractProcedure2. Check passes, Init and Interupt do nothing, and a subclass can still
 * override any of them.
 */
namespace ZalmeFen.Procedure
{
    public abstract class SimpProcedure : AbstractProcedure
    {
        protected override bool Check()
        {
            return true;
        }

        /// <summary>
        /// Returns -1 in all four classes; a subclass overrides Finish to report another value.
        /// </summary>
        protected override int Finish()
        {
            return -1;
        }

        protected override void Init()
        {
            return;
        }

        protected override void Interupt()
        {
            return;
        }
    }
    public abstract class SimpProcedure<T> : AbstractProcedure<T> where T : class
    {
        protected override bool Check()
        {
            return true;
        }

        protected override int Finish()
        {
            return -1;
        }

        protected override void Init()
        {
            return;
        }

        protected override void Interupt()
        {
            return;
        }
    }
    public abstract class SimpProcedure<T,U> : AbstractProcedure<T,U> where T : class where U : class
    {
        protected override bool Check()
        {
            return true;
        }

        protected override int Finish()
        {
            return -1;
        }

        protected override void Init()
        {
            return;
        }

        protected override void Interupt()
        {
            return;
        }
    }


    public abstract class SimpProcedure2<T, U> : AbstractProcedure2<T, U> where T : class where U : class
    {
        protected override bool Check()
        {
            return true;
        }

        protected override int Finish()
        {
            return -1;
        }

        protected override void Init()
        {
            return;
        }

        protected override void Interupt()
        {
            return;
        }
    }
}
