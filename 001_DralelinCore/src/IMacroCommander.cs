/*
 * A WCF contract with a single operation that tests the given Macro.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IMacroCommander : IServiceInterface
    {
        [OperationContract()]
        void Test(Macro aMacro);
    }
}
