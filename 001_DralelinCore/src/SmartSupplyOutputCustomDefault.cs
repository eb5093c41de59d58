/*
 * Packs five integers into the byte payload of a CustomDefault tagged with entity type 43, the
 * same value BaseSmartSupplyOutput.GetHWEntityType returns, and reads each integer back. SetValues
 * passes every argument through SerializationHelper.ToNetworkOrder, lays the results out in a
 * packed struct and copies its bytes into Data. Each getter copies Data back into an unmanaged
 * buffer, rebuilds the struct and returns one field through SerializationHelper.ToHostOrder.
 */
using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
	public class SmartSupplyOutputCustomDefault : CustomDefault
	{
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct Hardware_mb_Struct
		{
			public int m;
			public int b;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct Hardware_mnc_Struct
		{
			public int m;
			public int n;
			public int c;
		}
		/// <summary>
		/// Sequential layout with Pack = 1 gives 20 bytes: Battery.m, n and c at offsets 0, 4 and
		/// 8, then AC.m and AC.b at 12 and 16.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct SmartSupplyOutputCustomDefaultStruct
		{
			public Hardware_mnc_Struct Battery;
			public Hardware_mb_Struct AC;
		}

		/// <summary>
		/// Each call overwrites EntityType, DataLength and Data, and the arguments map in order
		/// onto the struct fields.
		/// </summary>
		public void SetValues(int aBattery_m, int aBattery_n, int aBattery_c, int aAC_m, int aAC_b)
		{
			EntityType = 43;

			SmartSupplyOutputCustomDefaultStruct lStruct = new SmartSupplyOutputCustomDefaultStruct();
			lStruct.Battery.m = SerializationHelper.ToNetworkOrder(aBattery_m);
			lStruct.Battery.n = SerializationHelper.ToNetworkOrder(aBattery_n);
			lStruct.Battery.c = SerializationHelper.ToNetworkOrder(aBattery_c);
			lStruct.AC.m = SerializationHelper.ToNetworkOrder(aAC_m);
			lStruct.AC.b = SerializationHelper.ToNetworkOrder(aAC_b);

			// Marshal.SizeOf returns the 20-byte packed size, which becomes both DataLength and
			// the length of the new Data array.
			DataLength = (ushort)Marshal.SizeOf(lStruct);
			Data = new byte[DataLength];

			// The unmanaged buffer only stages the StructureToPtr output for copying, and the
			// finally block frees it even when the copy throws.
			IntPtr lIntPtr = IntPtr.Zero;
			try
			{
				lIntPtr = Marshal.AllocHGlobal(DataLength);
				Marshal.StructureToPtr(lStruct, lIntPtr, false);
				Marshal.Copy(lIntPtr, Data, 0, DataLength);
			}
			finally
			{
				if (lIntPtr != IntPtr.Zero)
					Marshal.FreeHGlobal(lIntPtr);
			}
		}

		public int Get_Battery_m_Value()
		{
			// With no payload yet (DataLength 0) the getter returns 0 without reading Data.
			// Otherwise Data is expected in the layout SetValues writes.
			if (DataLength > 0)
			{
				IntPtr lIntPtr = new IntPtr();
				try
				{
					lIntPtr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, lIntPtr, DataLength);
					SmartSupplyOutputCustomDefaultStruct lStruct = (SmartSupplyOutputCustomDefaultStruct)Marshal.PtrToStructure(lIntPtr, typeof(SmartSupplyOutputCustomDefaultStruct));
					// Only the requested field is returned, and every getter repeats the full copy
					// and struct rebuild.
					return SerializationHelper.ToHostOrder(lStruct.Battery.m);
				}
				finally
				{
					Marshal.FreeHGlobal(lIntPtr);
				}
			}
			else
				return 0;
		}
		/// <summary>
		/// Follows the same copy-and-rebuild path and returns the field at offset 4.
		/// </summary>
		public int Get_Battery_n_Value()
		{
			if (DataLength > 0)
			{
				IntPtr lIntPtr = new IntPtr();
				try
				{
					lIntPtr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, lIntPtr, DataLength);
					SmartSupplyOutputCustomDefaultStruct lStruct = (SmartSupplyOutputCustomDefaultStruct)Marshal.PtrToStructure(lIntPtr, typeof(SmartSupplyOutputCustomDefaultStruct));
					return SerializationHelper.ToHostOrder(lStruct.Battery.n);
				}
				finally
				{
					Marshal.FreeHGlobal(lIntPtr);
				}
			}
			else
				return 0;
		}
		/// <summary>
		/// Follows the same path and returns the field at offset 8.
		/// </summary>
		public int Get_Battery_c_Value()
		{
			if (DataLength > 0)
			{
				IntPtr lIntPtr = new IntPtr();
				try
				{
					lIntPtr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, lIntPtr, DataLength);
					SmartSupplyOutputCustomDefaultStruct lStruct = (SmartSupplyOutputCustomDefaultStruct)Marshal.PtrToStructure(lIntPtr, typeof(SmartSupplyOutputCustomDefaultStruct));
					return SerializationHelper.ToHostOrder(lStruct.Battery.c);
				}
				finally
				{
					Marshal.FreeHGlobal(lIntPtr);
				}
			}
			else
				return 0;
		}
		/// <summary>
		/// Follows the same path and returns the field at offset 12.
		/// </summary>
		public int Get_AC_m_Value()
		{
			if (DataLength > 0)
			{
				IntPtr lIntPtr = new IntPtr();
				try
				{
					lIntPtr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, lIntPtr, DataLength);
					SmartSupplyOutputCustomDefaultStruct lStruct = (SmartSupplyOutputCustomDefaultStruct)Marshal.PtrToStructure(lIntPtr, typeof(SmartSupplyOutputCustomDefaultStruct));
					return SerializationHelper.ToHostOrder(lStruct.AC.m);
				}
				finally
				{
					Marshal.FreeHGlobal(lIntPtr);
				}
			}
			else
				return 0;
		}
		/// <summary>
		/// Follows the same path and returns the last field, at offset 16.
		/// </summary>
		public int Get_AC_b_Value()
		{
			if (DataLength > 0)
			{
				IntPtr lIntPtr = new IntPtr();
				try
				{
					lIntPtr = Marshal.AllocHGlobal(DataLength);
					Marshal.Copy(Data, 0, lIntPtr, DataLength);
					SmartSupplyOutputCustomDefaultStruct lStruct = (SmartSupplyOutputCustomDefaultStruct)Marshal.PtrToStructure(lIntPtr, typeof(SmartSupplyOutputCustomDefaultStruct));
					return SerializationHelper.ToHostOrder(lStruct.AC.b);
				}
				finally
				{
					Marshal.FreeHGlobal(lIntPtr);
				}
			}
			else
				return 0;
		}
	}
}
