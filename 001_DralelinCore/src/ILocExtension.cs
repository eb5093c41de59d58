/*
 * Something that can refresh its target value and can report whether it is still alive.
 */
using System;

namespace Dralelin.Core
{
    public interface ILocExtension
    {
        void UpdateTargetValue();
        Boolean IsAlive { get; }
    }
}
