/*
 * Converts a card to and from the fixed binary record used for card custom defaults on hardware.
 * SetValues fills a packed struct from a card entity, looks up the user's hardware id and the card
 * format number, packs booleans into a flag byte and an options word, and marshals the struct into
 * Data. GetCardDefaultValues reverses this: it unmarshals Data, returns null unless the record is
 * active, and rebuilds a card by unpacking the same bits and reversing the same lookups. Integers
 * travel in network byte order, and a PIN of null travels as an encrypted sentinel value computed
 * when the object is created.
 */
using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    public class CardCustomDefault : CustomDefault
    {
        /// <summary>
        /// Sequential layout with Pack = 1 means no alignment gaps: the field order below is the
        /// byte order of the record, and the marshalled size is 143 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct CardConfigCustumDefaultStruct
        {
            public byte HWState;
            public byte EntityFlags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Label;
            public uint UserHWId;
            public ulong CardSerialNumber; // Actual card number for the user (written on the card together with card serial number in classic Legic).
            /// <summary>
            /// Carries either the card's PIN or, when the card has none, the encrypted sentinel
            /// held in m_encryptedNullValue.
            /// </summary>
            public uint PINNotUsed;
            public byte CardFormat;
            public uint Options;
            public uint ActivationDate;
            public uint ExpirationDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] UserId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Padding;
        }

        /// <summary>
        /// Computed per instance at construction, so an IEncrypter must already be registered with
        /// ServiceLocator before any instance exists. Both encode and decode compare against this
        /// value to represent a null PIN.
        /// </summary>
        uint m_encryptedNullValue = ServiceLocator.Get<IEncrypter>().Encrypt(UInt32.MaxValue);

        /// <summary>
        /// Builds Data from the card entity; aModuleId selects which module's user hardware id is
        /// written.
        /// </summary>
        public void SetValues(Card aEntity, Guid aModuleId, int aHWId)
        {
            EntityType = 12; //CCUSTOMDEFINE_ENTITY_TYPE_ACCESS_CARD

            CardConfigCustumDefaultStruct configDataStruct = new CardConfigCustumDefaultStruct();

            configDataStruct.HWState = 1;
            // All-ones reads the same in either byte order, so this sentinel needs no
            // network-order conversion.
            if (aEntity.UserId == null)
            {
                configDataStruct.UserHWId = UInt32.MaxValue;
                configDataStruct.UserId = Guid.Empty.ToByteArray();
            }
            else
            {
                configDataStruct.UserId = aEntity.UserId.Value.ToByteArray();
                // The user's hardware id is module specific. Without a mapping for this module the
                // user Guid is still written, but the hardware id falls back to all-ones.
                UserModuleMapping userMapping = ((IDBEntityProviderQuery)(ServiceLocator.Get<IDBEntityProvider>())).GetEntityModuleMappingById<UserModuleMapping>(aModuleId, aEntity.UserId.Value);
                if (userMapping != null)
                {
                    configDataStruct.UserHWId = SerializationHelper.ToNetworkOrder((UInt32)userMapping.HWId);
                }
                else
                {
                    configDataStruct.UserHWId = UInt32.MaxValue;
                }
            }

            // A non-null PIN is cast to uint and written in network order; null writes the
            // byte-swapped sentinel, which decode swaps back before comparing.
            if (aEntity.PIN == null)
            {
                configDataStruct.PINNotUsed = SerializationHelper.ToNetworkOrder(m_encryptedNullValue);
            }
            else
            {
                configDataStruct.PINNotUsed = SerializationHelper.ToNetworkOrder((UInt32)aEntity.PIN);
            }
            
            // CardFormat stays 0 when the card has no format id or the id no longer resolves to a
            // format.
            if (aEntity.CardFormatId != null)
            {
                CardFormat format = ((IDBEntityProviderQuery)(ServiceLocator.Get<IDBEntityProvider>())).GetById<CardFormat>(aEntity.CardFormatId.Value);
                if (format != null)
                {
                    configDataStruct.CardFormat = format.Number;
                }                
            }

            // After the card number, the flag byte and options word start from the card's raw
            // Unused* values, so unmodelled bits pass through; modelled bits are then overwritten,
            // with the four lockdown bits 17 to 14 first forced off.
            configDataStruct.CardSerialNumber = SerializationHelper.ToNetworkOrder(aEntity.CardNumber);

            // Entity flags handling
            configDataStruct.EntityFlags = aEntity.UnusedEntityFlags;
            // prepare Valid flag
            SetBoolAsBit(ref configDataStruct.EntityFlags, aEntity.IsValid, 7);

            // Options handling
            configDataStruct.Options = (UInt32)aEntity.UnusedOptions;
            // prepare CanArm flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.CanArm, 31);
            // prepare CanDisarm flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.CanDisarm, 30);
            // prepare CanAccess flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.CanAccess, 29);
            // prepare IsDuress flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.IsDuress, 28);
            // prepare TogglesProgrammingMode flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.TogglesProgrammingMode, 20);
            // prepare IsLost flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.IsLost, 19);
            // prepare IsStolen flag
            SetBoolAsBit(ref configDataStruct.Options, aEntity.IsStolen, 18);
            // prepare OptionLockDownOverload falg
            SetBoolAsBit(ref configDataStruct.Options, false, 17);
            // prepare OptionLockDownActivation falg
            SetBoolAsBit(ref configDataStruct.Options, false, 16);
            // prepare OptionLockDownDeactivation falg
            SetBoolAsBit(ref configDataStruct.Options, false, 15);
            // prepare OptionLockDownPartitionAck falg
            SetBoolAsBit(ref configDataStruct.Options, false, 14);
            // prepare the correct LockDown option
            switch (aEntity.LockDownOption)
            {
                // Because bits 17 to 14 were cleared just above, exactly one lockdown bit ends up
                // set for a known option. None, or any other integer, leaves all four clear.
                case (int)LockDownOptionEnum.Activation:
                    SetBoolAsBit(ref configDataStruct.Options, true, 17);
                    break;
                case (int)LockDownOptionEnum.Deactivation:
                    SetBoolAsBit(ref configDataStruct.Options, true, 16);
                    break;
                case (int)LockDownOptionEnum.Override:
                    SetBoolAsBit(ref configDataStruct.Options, true, 15);
                    break;
                case (int)LockDownOptionEnum.PartitionAcknowledge:
                    SetBoolAsBit(ref configDataStruct.Options, true, 14);
                    break;
            }
            // prepare UseCounter
            SetBoolAsBit(ref configDataStruct.Options, aEntity.UseCounter, 12);



            // Swapped only after every bit is placed, so the bit positions above refer to the
            // host-order word.
            configDataStruct.Options = SerializationHelper.ToNetworkOrder(configDataStruct.Options);

            // Copies the card's padding into the 16-byte slot of the record.
            CopyByteArray(aEntity.ConfigPadding, ref configDataStruct.Padding, 16);

            // Both dates go through the same Unix-time conversion; a null expiration is handed to
            // the helper as is.
            configDataStruct.ActivationDate = SerializationHelper.ConvertDateTimeToUnixTime(aEntity.ActivationDate, true);
            configDataStruct.ExpirationDate = SerializationHelper.ConvertDateTimeToUnixTime(aEntity.ExpirationDate, true);
            // Guid.ToByteArray yields 16 bytes, matching the Id slot, and the label is produced at
            // the 64-byte width of its slot.
            configDataStruct.Id = aEntity.Id.ToByteArray();
            configDataStruct.Label = SerializationHelper.SerializeStringUnicode(aEntity.DisplayName, 64);

            // The length comes from the struct's marshalled size (143 bytes), not from a constant.
            // Data is sized to it, as the other custom defaults do.
            DataLength = (ushort)Marshal.SizeOf(configDataStruct);
            // Data is replaced on every call rather than reused.
            this.Data = new byte[DataLength];

            IntPtr pConfigDataStruct = IntPtr.Zero;

            try
            {
                pConfigDataStruct = Marshal.AllocHGlobal((Int32)DataLength);
                // fDeleteOld is false because the block was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(configDataStruct, pConfigDataStruct, false);
                Marshal.Copy(pConfigDataStruct, this.Data, 0, (Int32)DataLength);
            }
            finally
            {
                // The guard skips freeing when AllocHGlobal never returned a block.
                if (pConfigDataStruct != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pConfigDataStruct);
                }
            }
        }


        /// <summary>
        /// Decodes Data into a new card, or returns null when there is no data or the record is not
        /// active.
        /// </summary>
        public Card GetCardDefaultValues()
        {
            // An empty record means no card default was stored.
            if (DataLength > 0)
            {
                CardConfigCustumDefaultStruct configDataStruct = new CardConfigCustumDefaultStruct();
                IntPtr pConfigDataStruct = new IntPtr();
                try
                {
                    pConfigDataStruct = Marshal.AllocHGlobal((Int32)DataLength);
                    Marshal.Copy(this.Data, 0, pConfigDataStruct, (Int32)DataLength);
                    // Data is copied into unmanaged memory so PtrToStructure can read it back with
                    // the same packed layout used for encoding.
                    configDataStruct = (CardConfigCustumDefaultStruct)Marshal.PtrToStructure(pConfigDataStruct, typeof(CardConfigCustumDefaultStruct));

                    // Records in any other hardware state yield null instead of a card.
                    if (configDataStruct.HWState == (int)CustomDefault.HWStateEnum.Active)
                    {
                        Card entity = new Card();
                        entity.Id = new Guid(configDataStruct.Id);
                        // Resolving the user is left to GetUserReference, which gets both the
                        // stored Guid and the hardware id.
                        entity.UserId = GetUserReference(new Guid(configDataStruct.UserId), configDataStruct.UserHWId);
                        configDataStruct.PINNotUsed = SerializationHelper.ToHostOrder(configDataStruct.PINNotUsed);
                        // Compared after swapping back to host order, mirroring how encoding
                        // swapped the sentinel.
                        if (configDataStruct.PINNotUsed == m_encryptedNullValue)
                        {
                            entity.PIN = null;
                        }
                        else
                        {
                            entity.PIN = (int)configDataStruct.PINNotUsed;
                        }
                        
                        // The format is found by its number; when nothing matches, CardFormatId is
                        // not assigned.
                        CardFormat format = ServiceLocator.Get<IDBEntityProvider>().GetCardFormatByNumber(configDataStruct.CardFormat);
                        if (format != null)
                        {
                            entity.CardFormatId = format.Id;
                        }
                        entity.CardNumber = SerializationHelper.ToHostOrder(configDataStruct.CardSerialNumber);

                        entity.IsValid = GetBitAsBool(configDataStruct.EntityFlags, 7);
                        // The whole flag byte is kept, including bit 7, so a later SetValues
                        // writes back the bits that no property models.
                        entity.UnusedEntityFlags = configDataStruct.EntityFlags;

                        // Swapped to host order before decoding, so the bit numbers match the ones
                        // used when encoding.
                        configDataStruct.Options = SerializationHelper.ToHostOrder(configDataStruct.Options);
                        entity.CanArm = GetBitAsBool(configDataStruct.Options, 31);
                        entity.CanDisarm = GetBitAsBool(configDataStruct.Options, 30);
                        entity.CanAccess = GetBitAsBool(configDataStruct.Options, 29);
                        entity.IsDuress = GetBitAsBool(configDataStruct.Options, 28);
                        entity.TogglesProgrammingMode = GetBitAsBool(configDataStruct.Options, 20);
                        entity.IsLost = GetBitAsBool(configDataStruct.Options, 19);
                        entity.IsStolen = GetBitAsBool(configDataStruct.Options, 18);
                        bool optionLockDownOverload = GetBitAsBool(configDataStruct.Options, 17);
                        bool optionLockDownActivation = GetBitAsBool(configDataStruct.Options, 16);
                        bool optionLockDownDeactivation = GetBitAsBool(configDataStruct.Options, 15);
                        bool optionLockDownPartitionAck = GetBitAsBool(configDataStruct.Options, 14);
                        // Bit 17 decodes to Activation, 16 to Deactivation, 15 to Override and 14
                        // to PartitionAcknowledge, matching the encoding switch. If several are
                        // set, the earliest test wins; if none are, the option is None.
                        if (optionLockDownOverload)
                        {
                            entity.LockDownOption = (int)LockDownOptionEnum.Activation;
                        }
                        else if (optionLockDownActivation)
                        {
                            entity.LockDownOption = (int)LockDownOptionEnum.Deactivation;
                        }
                        else if (optionLockDownDeactivation)
                        {
                            entity.LockDownOption = (int)LockDownOptionEnum.Override;
                        }
                        else if (optionLockDownPartitionAck)
                        {
                            entity.LockDownOption = (int)LockDownOptionEnum.PartitionAcknowledge;
                        }
                        else
                        {
                            entity.LockDownOption = (int)LockDownOptionEnum.None;
                        }

                        entity.UseCounter = GetBitAsBool(configDataStruct.Options, 12);

                        // Keeps the full host-order word so unmodelled option bits survive the
                        // next SetValues.
                        entity.UnusedOptions = (int)configDataStruct.Options;

                        DateTime? date = SerializationHelper.ConvertUnixTimeToDateTime(configDataStruct.ActivationDate, true);
                        // When the conversion yields null, the activation date keeps whatever the
                        // new card already holds.
                        if (date != null)
                        {
                            entity.ActivationDate = (DateTime)date;
                        }
                        entity.ExpirationDate = SerializationHelper.ConvertUnixTimeToDateTime(configDataStruct.ExpirationDate, true);
                        entity.DisplayName = SerializationHelper.UnserializeToStringUnicode(configDataStruct.Label);
                        return entity;
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    // Runs on both the decoded and the inactive paths, so the unmanaged block is
                    // released before either return.
                    Marshal.FreeHGlobal(pConfigDataStruct);
                }
            }
            else
            {
                return null;
            }
        }
    }
}
