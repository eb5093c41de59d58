/*
 * Commands on a SchlagePIM: modify range, or link or abort linking an APM by a UInt16 id.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISchlagePIMCommander : IServiceInterface
    {
        void PIM_Modify_Range(SchlagePIM aPIM);
        void PIM_Link_APM(SchlagePIM aPIM, UInt16 nAPMID);
        void PIM_Abort_Link_APM(SchlagePIM aPIM, UInt16 nAPMID);
    }

}
