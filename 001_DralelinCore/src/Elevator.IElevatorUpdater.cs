/*
 * WCF contract that adds elevator-button operations to the generic elevator updater. An elevator
 * can be updated together with a list of button ids. Its buttons, and its elevator-to-button
 * mappings, can each be refreshed from a list of ElevatorButton objects. All three operations take
 * the author making the change.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IElevatorUpdater : ITemplateUpdater<Elevator>
   {
      /// <summary>
      /// Used by EntitySerializer only
      /// </summary>
      [OperationContract(Name = "UpdateWithElevatorButtons")]
      void Update(Elevator aEntity,
                  List<Guid> aElevatorButtonIdList,
                  AuthorInfo aAuthor);

      /// <summary>
      /// Used by EntitySerializer only
      /// </summary>
      [OperationContract]
      void UpdateElevatorButtons(Elevator aEntity,
                                 List<ElevatorButton> aElevatorButtonList,
                                 AuthorInfo aAuthor);

      /// <summary>
      /// Used by EntitySerializer only
      /// </summary>
      [OperationContract]
      void UpdateElevatorElevatorButtonMapping(Elevator aEntity,
                                               List<ElevatorButton> aElevatorButtonList,
                                               AuthorInfo aAuthor);
   }
}
