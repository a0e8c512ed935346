/*
 * Serializable application exception that carries no message or data of its own.
 */
using System;

namespace Contracts
{
    [Serializable]
    public class DatabaseNotFoundException : ApplicationException
    {
        public DatabaseNotFoundException()
        {
        }
    }
}
