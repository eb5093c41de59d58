using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace Dralelin.Core
{
    /// <summary>
    /// Turns raw hardware events into display text and categories. It is in-process only, not a
    /// service contract.
    /// </summary>
    public interface IEventParser : IServiceInterface
    {
        /// <summary>
        /// Return the list of the event definition
        /// </summary>
        /// <returns>A list of definitions</returns>
        List<EventDefinition> GetAllEventDefinitions();

        /// <summary>
        /// Parse the title
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>Parsed title</returns>
        string ParseTitle(HWEvent aEvent);

        /// <summary>
        /// Parse the description
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>Parsed description</returns>
        string ParseDescription(HWEvent aEvent);

        /// <summary>
        /// Parse the object.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <param name="aForEventReport"></param>
        /// <param name="aShowDetailedView"></param>
        /// <returns>Parsed object string</returns>
        string ParseObject(HWEvent aEvent, bool aForEventReport = false, bool aShowDetailedView = true);

        /// <summary>
        /// Parse the instigator
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <param name="aForEventReport"></param>
        /// <param name="aShowDetailedView"></param>
        /// <returns>Parsed instigator string</returns>
        string ParseInstigator(HWEvent aEvent, bool aForEventReport = false, bool aShowDetailedView = true);
        
        /// <summary>
        /// Resolves a display name for an entity as of aUTCTimeStamp. aEntityGuidId is optional and
        /// may be null when no Guid is stored for the event. The hardware type and id are also
        /// passed for the lookup.
        /// </summary>
        string GetDisplayName(HWEvent aEvent, uint aModuleHWSerialNumber, UInt16 aEntityType, int aEntityHWId, DateTime aUTCTimeStamp, Guid? aEntityGuidId);

        /// <summary>
        /// Returns an entity's type name for Events, including logical types for the Events, which is different from Entities.
        /// </summary>
        /// <param name="aEntityType">The specified entity type</param>
        /// <returns>Name of entity type</returns>
        string GetEntityTypeName(EntityTypeEnum aEntityType);

        /// <summary>
        /// Return a true if the category is of type access.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if Access otherwise false</returns>
        Boolean IsAccess(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type BasicAccess
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if BasicAccess otherwise false</returns>
        Boolean IsBasicAccess(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type AccessGranted
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if AccessGranted otherwise false</returns>
        Boolean IsAccessGranted(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type AccessDenied
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if AccessDenied otherwise false</returns>
        Boolean IsAccessDenied(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type EventCategoryEnum.Security
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if Security otherwise false</returns>
        Boolean IsSecurity(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type EventCategoryEnum.Trouble
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if Trouble otherwise false</returns>
        Boolean IsTrouble(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type EventCategoryEnum.Alarm 
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true if Alarm otherwise false</returns>
        Boolean IsAlarm(HWEvent aEvent);

        /// <summary>
        /// Return true if the category is of type EventCategoryEnum.Other 
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>true of Other otherwise false</returns>
        Boolean IsOther(HWEvent aEvent);

        /// <summary>
        /// Return true if the ModuleLockdownEntered or ModuleLockdownExited events.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>True if ModuleLockdownEntered or ModuleLockdownExited otherwise false</returns>
        Boolean IsLockDown(HWEvent aEvent);

        /// <summary>
        /// Return the index to the list of cameras if aEvent will trigger a camera event.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <returns>If >= 0 then alert for the camera at index returned otherwise if -1 don't</returns>
        Int32 IsCameraEvent(HWEvent aEvent);


        /// <summary>
        /// Return whether the event is an AccessGranted or AccessDenied, and whether the reason is unknown due to Card.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <param name="aCardFormat">Card format of the event</param>
        /// <param name="aEntityCard">aEntityCard is an Authentication CardEntity</param>
        /// <param name="aCardNumberRawValue">Raw card number value</param>
        /// <returns>True if aEvent is an AccessGranted or AccessDenied because of an unknown Card, otherwise false</returns>
        /// <remarks>aCardNumberRawValue will have a nonzero value if non-null, and the CardNumber value will be uint.MaxValue; otherwise if null, it corresponds to a Desfire Access Denied event and the CardNumber may be from 0..uint.MaxValue-1.</remarks>
        Boolean IsAccessDeniedOnCardWithUnknownCardReasonEvent(HWEvent aEvent, ref CardFormat aCardFormat, ref Card aEntityCard, ref UInt64? aCardNumberRawValue);

        /// <summary>
        /// Return whether the event is an AccessDenied, and whether the reason is unknown due to User.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <param name="aEntityCard">aEntityCard is an Authentication CardEntity</param>
        /// <returns>True if aEvent is an AccessDenied because of an unknown User, otherwise false</returns>
        Boolean IsAccessDeniedOnCardWithUnknownUserReasonEvent(HWEvent aEvent, ref Card aEntityCard);

        /// <summary>
        /// Return whether the event is an AccessDenied, and whether the reason is unknown due to AccessLevel.
        /// </summary>
        /// <param name="aEvent">HWEvent</param>
        /// <param name="aEntityCard">aEntityCard is an Authentication CardEntity</param>
        /// <returns>True if aEvent is an AccessDenied because of an unknown AccessLevel, otherwise false</returns>
        Boolean IsAccessDeniedOnCardWithUnknownAccessLevelReasonEvent(HWEvent aEvent, ref Card aEntityCard);

        /// <summary>
        /// Returns a list of Cameras associated with an event.
        /// </summary>
        List<Camera> GetCameraList(HWEvent aEvent);

        /// <summary>
        /// Updates HWEvent.ObjectDisplayName by using default configuration.
        /// </summary>
        void UpdateObjectDisplayName(HWEvent aEvent);
    }
}
