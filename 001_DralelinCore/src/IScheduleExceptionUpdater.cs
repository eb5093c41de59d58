/*
 * Adds to the template updater a WCF operation that creates default ScheduleException entities.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IScheduleExceptionUpdater : ITemplateUpdater<ScheduleException>
    {
        [OperationContract()]
        void CreateDefaultEntities();
    }
}
