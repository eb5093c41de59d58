/*
 * Turns a hardware event into display text: GetEventType names the event code, and
 * GetEventObjectHWId formats the id of the object the event concerns. Event names come first from
 * the fixed general codes 250 to 254, then from an enum chosen by the event's ObjectType, looked
 * up through the private GetEnumString. When no name is found, the code is shown as a space-padded
 * decimal number. Object ids print through SerialNumber with "X8" for the value -1 and for
 * module-table add, update and delete events, and as unsigned decimal otherwise. Neither method
 * keeps state, and both return an empty string for a null event.
 */
using System;
using Dralelin.Core;

namespace Dralelin.Core
{
    public static class HWEventHelper
    {
        #region Private Method
        /// <summary>
        /// Writes into aResult only on success, so the caller sets the fallback text first. This
        /// method overwrites it only when the enum T has a member whose value equals aEventType.
        /// </summary>
        private static void GetEnumString<T>(byte aEventType, ref string aResult)
        {
            Type type = typeof(T);
            // A non-enum T would make Enum.GetName throw ArgumentException, so returning early
            // leaves aResult as it was instead.
            if(!type.IsEnum)
            {
                return;
            }

            // Enum.GetName returns null when no member of T carries this event code.
            string name = Enum.GetName(type, aEventType);
            // On null, the padded number set by GetEventType stays, so unknown codes still show
            // something readable.
            if (name != null)
            {
                aResult = name;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns a name for aHWEvent.EventType, using ObjectType to choose where the name is
        /// looked up. An event whose code or object type has no match comes back as its number.
        /// </summary>
        public static string GetEventType(HWEvent aHWEvent)
        {
            // A null event yields an empty string rather than an exception, the same as
            // GetEventObjectHWId.
            if (aHWEvent == null)
            {
                return string.Empty;
            }

            // The fallback text is the decimal code right-aligned to three characters: code 7
            // becomes "  7", 42 becomes " 42", and a three-digit code such as 120 is unchanged.
            // Every later branch either replaces this text or leaves it.
            string result = Convert.ToString(aHWEvent.EventType).PadLeft(3, ' ');

            // Codes 250 to 254 are matched before the object type is looked at, so they get the
            // same name for every ObjectType. An entity enum member with one of these values is
            // never reached here.
            switch (aHWEvent.EventType)
            {
                //General events added, updated, deleted
                case 250:
                    {
                        result = "Added";
                        break;
                    }
                case 251:
                    {
                        result = "Updated";
                        break;
                    }
                case 252:
                    {
                        result = "Deleted";
                        break;
                    }
                // Initialized and Reset (253 and 254) sit in the same general range as the added,
                // updated and deleted codes. Each gets a literal name rather than an enum lookup.
                case 253:
                    {
                        result = "Initialized";
                        break;
                    }
                case 254:
                    {
                        result = "Reset";
                        break;
                    }
                // Every other code is named through the enum that matches the event's object type.
                default:
                    {
                        // ObjectType is a byte cast to EntityTypeEnum. A value with no matching
                        // case below falls out of the inner switch with result untouched, so the
                        // padded number is returned.
                        switch ((EntityTypeEnum)aHWEvent.ObjectType)
                        {
                            case EntityTypeEnum.Output:
                                {
                                    // Each case passes its own entity's enum type, so the same
                                    // code number can read differently per object type. For
                                    // example, code 1 is resolved against HWEventOutputEnum for
                                    // Output and against HWEventRelayEnum for Relay.
                                    GetEnumString<HWEventOutputEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Relay:
                                {
                                    GetEnumString<HWEventRelayEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Bell:
                                {
                                    GetEnumString<HWEventBellEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Door:
                                {
                                    GetEnumString<HWEventDoorEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.ModuleTable:
                                {
                                    GetEnumString<HWEventModuleTableEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Zone:
                                {
                                    GetEnumString<HWEventZoneEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Keypad:
                                {
                                    GetEnumString<HWEventKeypadEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Macro:
                                {
                                    GetEnumString<HWEventMacroEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.MacroTimer:
                                {
                                    GetEnumString<HWEventMacroTimerEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.MacroCounter:
                                {
                                    GetEnumString<HWEventMacroCounterEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.MacroCommandGroup:
                                {
                                    GetEnumString<HWEventMacroCommandGroupEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Input:
                                {
                                    GetEnumString<HWEventInputEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Partition:
                                {
                                    GetEnumString<HWEventPartitionEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.User:
                                {
                                    GetEnumString<HWEventUserEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.UserCode:
                                {
                                    GetEnumString<HWEventUserCodeEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.RTC:
                                {
                                    GetEnumString<HWEventRTCEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Schedule:
                                {
                                    GetEnumString<HWEventScheduleEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.ScheduleException:
                                {
                                    GetEnumString<HWEventScheduleExceptionEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Firmware:
                                {
                                    GetEnumString<HWEventFirmwareEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.LearningMode:
                                {
                                    GetEnumString<HWEventLearningModeEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Hardware:
                                {
                                    GetEnumString<HWEventHardwareEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.DoorLock:
                                {
                                    GetEnumString<HWEventDoorLockEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.UserLogin:
                                {
                                    GetEnumString<HWEventUserLoginEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Battery:
                                {
                                    GetEnumString<HWEventBatteryEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SmartSupplyOutput:
                                {
                                    GetEnumString<HWEventSmartSupplyOutputEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.PrimaryPower:
                                {
                                    GetEnumString<HWEventPrimaryPowerEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Tamper:
                                {
                                    GetEnumString<HWEventTamperEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.IPClient:
                                {
                                    // IPClient events are named from IPClientComStatusEnum rather
                                    // than an HWEvent-prefixed enum, so its member names are what
                                    // appear for these codes.
                                    GetEnumString<IPClientComStatusEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SlavePower:
                                {
                                    GetEnumString<HWEventSlavePowerEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Sync:
                                {
                                    GetEnumString<HWEventSyncEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SchlagePIM:
                                {
                                    GetEnumString<HWEventSchlagePIMEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SchlageAPM:
                                {
                                    GetEnumString<HWEventSchlageAPMEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.Email:
                                {
                                    GetEnumString<HWEventEmailEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.EmailSettings:
                                {
                                    GetEnumString<HWEventEmailSettingsEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.VoltageLock:
                                {
                                    GetEnumString<HWEventVoltageLockEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.ElevatorFloor:
                                {
                                    GetEnumString<HWEventElevatorFloorEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SolriRexHub:
                                {
                                    GetEnumString<HWEventSolriRexHubEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.SolriRexDoorHandle:
                                {
                                    GetEnumString<HWEventSolriRexDoorHandleEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.LockDown:
                                {
                                    GetEnumString<HWEventLockdownEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.TexecomClient:
                                {
                                    GetEnumString<HWEventTexecomClientEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.TexecomServer:
                                {
                                    GetEnumString<HWEventTexecomServerEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.DESFireAppIdSlave:
                                {
                                    GetEnumString<HWEventDESFireAppIdSlaveEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }
                            case EntityTypeEnum.USBMaster:
                                {
                                    // This is the last listed entity type. An EntityTypeEnum value
                                    // without a case in this switch always prints its codes as
                                    // padded numbers.
                                    GetEnumString<HWEventUSBMasterEnum>(aHWEvent.EventType, ref result);
                                    break;
                                }

                        }
                        // Leaves the outer switch after the inner lookup, whether or not a name
                        // was found.
                        break;
                    }
            }
            // For a non-null event, result is never null or empty here: it is a fixed general
            // name, an enum member name, or the padded code.
            return result;
        }

        /// <summary>
        /// Formats aHWEvent.ObjectHWId, a signed id that is reinterpreted as unsigned 32 bits for
        /// display.
        /// </summary>
        public static string GetEventObjectHWId(HWEvent aHWEvent)
        {
            if (aHWEvent == null)
            {
                return string.Empty;
            }

            // -1 is checked first and always takes the SerialNumber path, whatever the object
            // type. The cast turns it into 0xFFFFFFFF before formatting.
            if (aHWEvent.ObjectHWId == -1)
            {
                // SerialNumber is built from the unsigned bits and formatted with "X8", the same
                // call used for module-table events below.
                return new SerialNumber((uint)aHWEvent.ObjectHWId).ToString("X8");
            }
            //Print this hwId in the Hex format
            if (aHWEvent.ObjectType == (byte)EntityTypeEnum.ModuleTable)
            {
                // Only the ADD, UPDATE and DELETE codes of HWEventModuleTableEnum take the
                // SerialNumber path. Other module-table events fall through to the decimal form.
                switch ((HWEventModuleTableEnum)aHWEvent.EventType)
                {
                    case HWEventModuleTableEnum.ADD:
                    case HWEventModuleTableEnum.UPDATE:
                    case HWEventModuleTableEnum.DELETE:
                        {
                            return new SerialNumber((uint)aHWEvent.ObjectHWId).ToString("X8");
                        }
                }
            }
            // Prints the unsigned reinterpretation in decimal. In the default unchecked context,
            // 1234 stays "1234", while a negative id such as -2 becomes "4294967294" rather than
            // "-2".
            return Convert.ToString((uint)aHWEvent.ObjectHWId);
        }

        #endregion
    }


}
