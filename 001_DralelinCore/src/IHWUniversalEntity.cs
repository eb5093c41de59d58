/*
 * A minimal contract for any object that exposes a settable Int32 hardware id.
 */
using System;

namespace Dralelin.Core
{
    public interface IHWUniversalEntity
    {
        Int32 HWId { get; set; }
    }
}
