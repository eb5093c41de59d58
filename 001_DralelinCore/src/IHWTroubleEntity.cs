/*
 * An entity related to another entity, stamped with both a UTC time and a local time.
 */
using System;

namespace Dralelin.Core
{
    public interface IHWTroubleEntity : IEntityRelatedEntity
    {
        DateTime UTCTimeStamp { get; set; }
        DateTime LocalTimeStamp { get; set; }
    }
}
