/*
 * Packs five door-lock calibration integers into a fixed binary record and reads them back from
 * it. SetValues builds a packed struct, converts each integer to network byte order, marshals it
 * into the inherited Data buffer and records its size in DataLength. Each getter reverses this: it
 * copies Data into unmanaged memory, rebuilds the whole struct, and returns one field in host
 * order. The getters rely on Data having been filled in this layout first.
 */
using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    public class DoorLockCustomDefault : CustomDefault
    {
		/// <summary>
		/// Pack = 1 removes padding, so the record is 12 bytes of Battery, then 8 bytes of AC, then
		/// 1 Adjust byte, 21 bytes in all, in field order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct DoorLockCustomDefaultStruct {
			public Hardware_mnc_Struct Battery;
			public Hardware_mb_Struct AC;
			public Byte Adjust;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct Hardware_mnc_Struct {
			public Int32 m;
			public Int32 n;
			public Int32 c;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct Hardware_mb_Struct {
			public Int32 m;
			public Int32 b;
		}

        public void SetValues (Int32 aBattery_m, 
			Int32 aBattery_n, Int32 aBattery_c, Int32 aAC_m, Int32 aAC_b) {
			// 37 matches the value that BaseDoorLock.GetHWEntityType returns.
			EntityType = 37;
			DoorLockCustomDefaultStruct inst = default(DoorLockCustomDefaultStruct);
			// Values are stored big-endian, so Data has the same bytes whatever the host's byte
			// order; the getters undo this with ToHostOrder.
			inst.Battery.m = SerializationHelper.ToNetworkOrder(aBattery_m);
			inst.Battery.n = SerializationHelper.ToNetworkOrder(aBattery_n);
			inst.Battery.c = SerializationHelper.ToNetworkOrder(aBattery_c);
			inst.AC.m = SerializationHelper.ToNetworkOrder(aAC_m);
			inst.AC.b = SerializationHelper.ToNetworkOrder(aAC_b);
			// Adjust is always written as zero, and no getter reads it back.
			inst.Adjust = 0;
			// With the packed layout this is 21, which also sizes the Data array and the unmanaged
			// buffer.
			DataLength = (UInt16)Marshal.SizeOf(inst);
			Data = new Byte[DataLength];
			IntPtr ptr = IntPtr.Zero;
			// StructureToPtr only writes to a pointer, so the struct goes through an unmanaged
			// buffer; the finally block frees it even if marshalling throws.
			try {
				ptr = Marshal.AllocHGlobal(DataLength);
				Marshal.StructureToPtr(inst, ptr, false);
				Marshal.Copy(ptr, Data, 0, DataLength);
			}
			finally {
				if (ptr != IntPtr.Zero) {
					Marshal.FreeHGlobal(ptr);
				}
			}
		}

		public Int32 Get_Battery_m_Value () {
			Int32 val;
			// When DataLength is zero, nothing is unmarshalled and the method returns 0.
			if (DataLength > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, ptr, DataLength);
					// The whole struct is rebuilt, but only Battery.m is used. For example, after
					// SetValues(5, 6, 7, 8, 9) this method returns 5.
					DoorLockCustomDefaultStruct inst = (DoorLockCustomDefaultStruct)Marshal.PtrToStructure(ptr, typeof(DoorLockCustomDefaultStruct));
					val = SerializationHelper.ToHostOrder(inst.Battery.m);
				}
				finally {
					Marshal.FreeHGlobal(ptr);
				}
			} else {
				return 0;
			}
			return val;
		}

		public Int32 Get_Battery_n_Value () {
			Int32 val;
			if (DataLength > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, ptr, DataLength);
					DoorLockCustomDefaultStruct inst = (DoorLockCustomDefaultStruct)Marshal.PtrToStructure(ptr, typeof(DoorLockCustomDefaultStruct));
					val = SerializationHelper.ToHostOrder(inst.Battery.n);
				}
				finally {
					Marshal.FreeHGlobal(ptr);
				}
			} else {
				return 0;
			}
			return val;
		}

		public Int32 Get_Battery_c_Value () {
			Int32 val;
			if (DataLength > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, ptr, DataLength);
					DoorLockCustomDefaultStruct inst = (DoorLockCustomDefaultStruct)Marshal.PtrToStructure(ptr, typeof(DoorLockCustomDefaultStruct));
					val = SerializationHelper.ToHostOrder(inst.Battery.c);
				}
				finally {
					Marshal.FreeHGlobal(ptr);
				}
			} else {
				return 0;
			}
			return val;
		}

		public Int32 Get_AC_m_Value () {
			Int32 val;
			if (DataLength > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, ptr, DataLength);
					DoorLockCustomDefaultStruct inst = (DoorLockCustomDefaultStruct)Marshal.PtrToStructure(ptr, typeof(DoorLockCustomDefaultStruct));
					val = SerializationHelper.ToHostOrder(inst.AC.m);
				}
				finally {
					Marshal.FreeHGlobal(ptr);
				}
			} else {
				return 0;
			}
			return val;
		}

		public Int32 Get_AC_b_Value () {
			Int32 val;
			if (DataLength > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, ptr, DataLength);
					DoorLockCustomDefaultStruct inst = (DoorLockCustomDefaultStruct)Marshal.PtrToStructure(ptr, typeof(DoorLockCustomDefaultStruct));
					val = SerializationHelper.ToHostOrder(inst.AC.b);
				}
				finally {
					Marshal.FreeHGlobal(ptr);
				}
			} else {
				return 0;
			}
			return val;
		}

    }
}
