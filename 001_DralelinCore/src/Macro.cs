/*
 * Reads the macro's stored hardware fields in two ways. It classifies the event and command HWId
 * ranges as the full 0–255 span or as a smaller group. It also converts between a command type and
 * the pair of command number and command buffer. getCommandNumber and getCommandTypeFrom map in
 * opposite directions: Bypass and PresetOrGroup both go out as number 0, and the first four buffer
 * bytes, written by getCommandBufferFrom, tell them apart.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dralelin.Core 
{
    /// <summary>
    /// Represents a macro entity
    /// entry point for a macro with multiple, enumerated, ordered entries
    /// 
    /// HWState for this entity is &quot;Simple                    			&quot;
    /// HWId is assumed to be unique across all entity types (IEntity.IEntityType)
    /// Entity type declared in HW code is 8
    /// </summary>
    [DataContract]
    [KnownType(typeof(Macro))]
    public class Macro : BaseMacro, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity 
    {
        public virtual bool isMultipleHWIdForEvent
        {
            get
            {
                // True only for the full span: start 0 and end 255.
                return EventEntityStartHWId != null &&
                       EventEntityStartHWId == 0     &&
                       EventEntityEndHWId != null    &&
                       EventEntityEndHWId == 255;
            }
        }

        public virtual bool isMultipleHWIdForCommand
        {
            get
            {
                return CommandEntityStartHWId != null &&
                       CommandEntityStartHWId == 0     &&
                       CommandEntityEndHWId != null    &&
                       CommandEntityEndHWId == 255;
            }
        }

        public virtual bool isGroupHWIdForEvent
        {
            get
            {
                // A range such as 200–210 counts, but 0–255 does not, because end 255 is excluded.
                // Equal start and end (a single id) is also excluded.
                return EventEntityStartHWId != null &&
                       EventEntityEndHWId != null   &&
                       EventEntityEndHWId != 255    &&
                       EventEntityStartHWId != EventEntityEndHWId;
            }
        }

        public virtual bool isGroupHWIdForCommand
        {
            get
            {
                return CommandEntityStartHWId != null &&
                       CommandEntityEndHWId != null   &&
                       CommandEntityEndHWId != 255    &&
                       CommandEntityStartHWId != CommandEntityEndHWId;
            }
        }

        public virtual byte getCommandNumber()
        {
            return getCommandNumber(CommandType);
        }

        public static byte getCommandNumber(byte commandType)
        {
            // Any other type value is passed on unchanged as the command number.
            if (commandType.Equals((byte)MacroCommandType.BypassCommand))
                return (byte)0;
            else if (commandType.Equals((byte)MacroCommandType.PresetOrGroupCommand))
                return (byte)0;
            else
                return (byte)commandType;
        }

        public static byte getCommandTypeFrom(byte commandNumber, byte[] commandBuffer)
        {
            byte[] ALL_M_BIT_MASK = new byte[] { 0xff, 0xff, 0xff, 0xff };
            byte[] ALL_ZEROS = new byte[] { 0x0, 0x0, 0x0, 0x0 };
            // When commandBuffer is not null, it must hold at least four bytes, or indexing
            // throws. Only bytes 0–3 are inspected.
            byte[] actual_M_BIT_MASK = commandBuffer != null ? new byte[] { commandBuffer[0], commandBuffer[1], commandBuffer[2], commandBuffer[3] } : null;

            // Example: number 0 with bytes FF FF FF FF gives Bypass, 00 00 00 00 gives Single, and
            // any other pattern gives PresetOrGroup. A null buffer or a non-zero number is
            // returned as is.
            if (commandNumber == (byte)0 && commandBuffer != null)
            {
                if (ALL_M_BIT_MASK.SequenceEqual(actual_M_BIT_MASK))
                    return (byte)MacroCommandType.BypassCommand;
                else
                {
                    if (ALL_ZEROS.SequenceEqual(actual_M_BIT_MASK))
                        return (byte)MacroCommandType.SingleCommand;
                    else
                        return (byte)MacroCommandType.PresetOrGroupCommand;
                }
            }

            return commandNumber;
        }

        public virtual byte[] getCommandBufferFrom(byte commandType)
        {
            ushort commandBufferSize = (ushort)4;
            // Goes through the setter, so CommandSize_IsDirty is set only if the size was not
            // already 4.
            CommandSize = commandBufferSize;

            ReInitializeCommandBuffer();

            // Only the first four bytes are written. Other types keep the zeros of the fresh
            // array.
            if (commandType.Equals((byte)MacroCommandType.BypassCommand))
            {
                for (int i = 0; i < commandBufferSize; i++)
                    CommandBuffer[i] = (byte)0xff;
            }
            else if (commandType.Equals((byte)MacroCommandType.SingleCommand))
            {
                for (int i = 0; i < commandBufferSize; i++)
                    CommandBuffer[i] = (byte)0x0;
            }

            return CommandBuffer;
        }

        public virtual void ReInitializeCommandBuffer()
        {
            // Assigns a zeroed 256-byte array through the setter. The dirty flag is raised only
            // when the old buffer was null, had a different length, or held a non-zero byte.
            CommandBuffer = new byte[256];
        }
	}
	// End of Macro
	
} // Core
