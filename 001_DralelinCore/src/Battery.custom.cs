/*
 * Packs a battery custom default into the Data byte array and reads its fields back. SetValues
 * fills a packed struct with an adjust byte and two m/b integer pairs, converting the integers
 * with SerializationHelper.ToNetworkOrder. It copies the struct through unmanaged memory into Data
 * and sets DataLength and EntityType to match. Each getter copies Data back into unmanaged memory,
 * unmarshals the whole struct, and returns one field, converting integers back with ToHostOrder;
 * when DataLength is 0 it returns 0 instead.
 */
using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
	public class BatteryCustomDefault : CustomDefault
	{
		public void SetValues( byte aAdjust, int aAC_m, int aAC_b, int aCurrent_m, int aCurrent_b)
		{
			// 42 is the same code BaseBattery.GetHWEntityType returns.
			this.EntityType = 42; // BatteryId.Value;
			var s = new BatteryCustomDefaultStruct() { 
				Adjust = aAdjust, 
				AC = {m = SerializationHelper.ToNetworkOrder(aAC_m), b = SerializationHelper.ToNetworkOrder(aAC_b)}, 
				Current = {m = SerializationHelper.ToNetworkOrder(aCurrent_m), b = SerializationHelper.ToNetworkOrder(aCurrent_b)}
			};
			// With Pack = 1 there is no padding, so the size is 1 + 4 × 4 = 17 bytes.
			this.DataLength = (ushort)Marshal.SizeOf(s);
			this.Data = new byte[this.DataLength];

			IntPtr s1now = IntPtr.Zero;
			try
			{
				s1now = Marshal.AllocHGlobal((int) this.DataLength);
				// fDeleteOld is false because the block was just allocated and holds nothing to
				// release.
				Marshal.StructureToPtr( s, s1now, false);
				Marshal.Copy( s1now, this.Data, 0, (int) this.DataLength);
			}
			finally
			{
				// Frees only a block that was actually allocated, even if marshaling threw.
				if (s1now != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(s1now);
				}
			}
		}

		public byte Get_Adjust_Value()
		{
			if (this.DataLength > 0)
			{
				IntPtr now = new IntPtr();

				try
				{
					now = Marshal.AllocHGlobal((int) this.DataLength);
					Marshal.Copy(this.Data, 0, now, (int) this.DataLength);
					BatteryCustomDefaultStruct v = (BatteryCustomDefaultStruct)Marshal.PtrToStructure(now, typeof(BatteryCustomDefaultStruct));
					// A single byte has no byte order, so Adjust is returned without conversion.
					return v.Adjust;
				}
				finally
				{
					Marshal.FreeHGlobal(now);
				}
			}
			
			return 0;
		}

		public int Get_AC_m_Value()
		{
			if (this.DataLength > 0)
			{
				IntPtr now = new IntPtr();
				try
				{
					now = Marshal.AllocHGlobal((int) this.DataLength);
					Marshal.Copy(this.Data, 0, now, (int) this.DataLength);
					BatteryCustomDefaultStruct v = (BatteryCustomDefaultStruct)Marshal.PtrToStructure(now, typeof(BatteryCustomDefaultStruct));
					// ToHostOrder reverses the ToNetworkOrder applied in SetValues.
					return SerializationHelper.ToHostOrder( v.AC.m);
				}
				finally
				{
					Marshal.FreeHGlobal(now);
				}
			}
			
			return 0;
		}

		public int Get_AC_b_Value()
		{
			if (this.DataLength > 0)
			{
				IntPtr now = new IntPtr();

				try
				{
					now = Marshal.AllocHGlobal((int) this.DataLength);
					Marshal.Copy(this.Data, 0, now, (int) this.DataLength);
					BatteryCustomDefaultStruct v = (BatteryCustomDefaultStruct)Marshal.PtrToStructure(now, typeof(BatteryCustomDefaultStruct));
					return SerializationHelper.ToHostOrder( v.AC.b);
				}
				finally
				{
					Marshal.FreeHGlobal(now);
				}
			}
			
			return 0;
		}

		public int Get_Current_m_Value()
		{
			if (this.DataLength > 0)
			{
				IntPtr now = new IntPtr();

				try
				{
					now = Marshal.AllocHGlobal((int) this.DataLength);
					Marshal.Copy(this.Data, 0, now, (int) this.DataLength);
					BatteryCustomDefaultStruct v = (BatteryCustomDefaultStruct)Marshal.PtrToStructure(now, typeof(BatteryCustomDefaultStruct));
					return SerializationHelper.ToHostOrder( v.Current.m);
				}
				finally
				{
					Marshal.FreeHGlobal(now);
				}
			}
			
			return 0;
		}

		public int Get_Current_b_Value()
		{
			if (this.DataLength > 0)
			{
				IntPtr now = new IntPtr();
				try
				{
					now = Marshal.AllocHGlobal((int) this.DataLength);
					Marshal.Copy(this.Data, 0, now, (int) this.DataLength);
					BatteryCustomDefaultStruct v = (BatteryCustomDefaultStruct)Marshal.PtrToStructure(now, typeof(BatteryCustomDefaultStruct));
					return SerializationHelper.ToHostOrder( v.Current.b);
				}
				finally
				{
					Marshal.FreeHGlobal(now);
				}
			}
			
			return 0;
		}

		/// <summary>
		/// Field order fixes the offsets within Data: Adjust at 0, AC.m at 1, AC.b at 5, Current.m
		/// at 9, Current.b at 13.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct BatteryCustomDefaultStruct
		{
			public byte Adjust;
			public Hardware_mb_Struct AC;
			public Hardware_mb_Struct Current;
		}


		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct Hardware_mb_Struct
		{
			public int m;
			public int b;
		}
	}
}
