/*
 * Exception raised for an entity type whose capacity was exceeded; it keeps that type and names it
 * in the message.
 */
using System;

namespace Dralelin.Core
{
    public class CapacityExceededException : Exception
    {
        public Type ExceededType { get; set; }

        public CapacityExceededException(Type aType)
            : base(string.Format("Capacity was exceeded for entity type {0}.", aType.ToString()))
        {
            this.ExceededType = aType;
        }
    }
}
