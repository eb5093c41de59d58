/*
 * Extends the custom-default entity with static helpers that pack flags into 8, 16 and 32-bit
 * fields, plus a byte-array copy and a user lookup. Each setter checks the index against the
 * width, then sets or clears the bit found as a power of two, and GetBitAsBool reads one back.
 * GetUserReference resolves a user through the entity provider taken from ServiceLocator.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(CustomDefault))]
    public partial class CustomDefault:BaseCustomDefault, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        /// <summary>
        /// State of a custom default block; SetValues writes Active as 1 (CardCustomDefault).
        /// </summary>
        public enum HWStateEnum
        {
            Active = 1
        }

        protected static void SetBoolAsBit(ref UInt32 aOutput, bool aValue, UInt32 aIndex)
        {
            // Index 31 is the top bit. For example, true at index 3 ORs in 8, and false ANDs with
            // ~8.
            if (aIndex > 31) throw new ArgumentException("Index passed was too big for a 32 bit unsigned integer. Index : " + aIndex.ToString());
            if (aValue) aOutput |= (UInt32)Math.Pow(2, aIndex);
            else
                aOutput &= ~(UInt32)Math.Pow(2, aIndex);
        }

        protected static void SetBoolAsBit(ref UInt16 aOutput, bool aValue, UInt32 aIndex)
        {
            if (aIndex > 15) throw new ArgumentException("Index passed was two big for a 16 bit unsigned integer. Index : " + aIndex.ToString());
            // The | and & ~ operations work on int, and Convert.ToUInt16 narrows the result back.
            // Clearing bit 3 of 0x00FF gives 0x00F7.
            if (aValue) aOutput = Convert.ToUInt16(aOutput | Convert.ToUInt16(Math.Pow(2, aIndex)));
            else
                aOutput = Convert.ToUInt16(aOutput & ~Convert.ToUInt16(Math.Pow(2, aIndex)));
        }

        protected static void SetBoolAsBit(ref byte aOutput, bool aValue, UInt32 aIndex)
        {
            if (aIndex > 7) throw new ArgumentException("Index passed was too big for an 8 bit unsigned integer. Index : " + aIndex.ToString());
            if (aValue) aOutput = Convert.ToByte(aOutput | Convert.ToByte(Math.Pow(2, aIndex)));
            else
                aOutput = Convert.ToByte(aOutput & ~Convert.ToByte(Math.Pow(2, aIndex)));
        }

        protected static bool GetBitAsBool(UInt32 aValue, UInt32 aIndex)
        {
            // Tests a single bit. For example, value 5 (binary 101) gives true for index 2 and
            // false for index 1.
            if ((aValue & (UInt32)Math.Pow(2, aIndex)) > 0) return true;
            return false;
        }

        /// <summary>
        /// A null source leaves the destination untouched. A null or too-short destination is
        /// replaced by a new zeroed array of aSize; a longer one is kept, and only its leading
        /// bytes are overwritten. Copies min(aSize, source length) bytes, so a 3-byte source into a
        /// null destination with size 8 gives those 3 bytes then 5 zeros.
        /// </summary>
        protected static void CopyByteArray(byte[] aSource, ref byte[] aDestination, int aSize)
        {
            if (aSource == null) return;
            if (aDestination == null || aDestination.Length < aSize) aDestination = new Byte[aSize];

            Buffer.BlockCopy(aSource, 0, aDestination, 0, Math.Min(aSize, aSource.Length));
        }

        protected Guid? GetUserReference(Guid aUserId, UInt32 aEntityHWId)
        {
            // An empty user Guid or an entity hardware id of 0xFFFFFFFF returns null before any
            // lookup.
            if (aUserId == Guid.Empty || aEntityHWId == 0xFFFFFFFF) return null;

            // The located IDBEntityProvider is cast to IDBEntityProviderQuery. The result is the
            // found user's Id, or null when GetById returns null.
            User lUser = ((IDBEntityProviderQuery)ServiceLocator.Get<IDBEntityProvider>()).GetById<User>(aUserId);
            if (lUser != null) return lUser.Id;
            return null;
        }
    }
}
