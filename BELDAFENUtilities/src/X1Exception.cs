/*
 * Defines an exception deriving from ApplicationException; each constructor forwards its message
 * and inner exception unchanged to the matching base constructor.
 */
using System;

namespace BELDAFEN.Utilities
{
    public class X1Exception : ApplicationException
    {
        public X1Exception() : base()
        {
        }

        public X1Exception(String message) : base(message)
        {

        }

        public X1Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
