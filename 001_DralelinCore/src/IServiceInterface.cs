/*
 * Gives a service its interface Type and name; most contracts in this document extend it.
 */
using System;

namespace Dralelin.Core
{
    public interface IServiceInterface
    {
        Type ServiceInterface { get; }
        String ServiceName { get; }
    }
}
