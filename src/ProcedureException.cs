/*
 * Exception carrying only a message, adding nothing beyond Exception.
 */
using System;

namespace ZalmeFen.Procedure
{
    public class ProcedureException : Exception
    {
        public ProcedureException(string message) : base(message)
        { }
    }
}
