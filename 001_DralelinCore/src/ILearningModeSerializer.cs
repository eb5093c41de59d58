/*
 * Fills a LearningMode's config from a pointer and byte count and returns its hardware state.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ILearningModeSerializer : IBaseEntitySerializer<LearningMode>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, LearningMode aEntity);
    }
}
