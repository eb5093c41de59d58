/*
 * Two overloads analyze one input string. One returns its results through four ref strings plus
 * info, and the other returns a list.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface IHWCommLogAnalyzer : IServiceInterface
    {
        void Analyze(String aInputData, ref String aSource, ref String aDestination, ref String aProtocol, ref String aInfo);
        List<AnalyzerItem> Analyze(String aInputData, ref String aInfo);
    }
}
