/*
 * Packs two integers, m and b, into the byte payload of a CustomDefault and reads them back.
 * SetValues converts each to network byte order, lays them out in a packed struct, and copies the
 * struct's bytes into Data through unmanaged memory. The getters reverse that path and convert
 * back to host order.
 */
namespace Dralelin.Core {
    using System;

    using System.Runtime.InteropServices;

    public partial class PrimaryPowerCustomDefault : global::Dralelin.Core.CustomDefault {

        /// <summary>
        /// Pack = 1 with two ints gives an 8-byte layout, with m in bytes 0-3 and b in bytes 4-7,
        /// which matches the DataLength that SetValues computes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]

        private struct PrimaryPowerCustomDefaultStruct {

            public int  m;

            public int  b;
        }
        public void SetValues(int m, int b)
        {
            EntityType = 44;
            PrimaryPowerCustomDefaultStruct cd = new PrimaryPowerCustomDefaultStruct();cd.m = SerializationHelper.ToNetworkOrder(m);
            cd.b = SerializationHelper.ToNetworkOrder(b);
            this.DataLength = (ushort)Marshal.SizeOf(cd);
            this.Data = new byte[this.DataLength];
			IntPtr pStruct = IntPtr.Zero;
            try
            {
                pStruct = Marshal.AllocHGlobal(this.DataLength);
                Marshal.StructureToPtr(cd, pStruct, false);
                Marshal.Copy(pStruct, this.Data, 0, this.DataLength);
            }
            finally
            {
                if (pStruct != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pStruct);
                }
            }
        }
		public int Get_m_Value()
        {
            int retValue;
			// An empty payload yields 0 rather than an error, so an unset default reads as m = 0.
			if(this.DataLength > 0)
			
			{
				IntPtr mydata = new IntPtr();
				try
				{
					mydata = Marshal.AllocHGlobal(this.DataLength);
					Marshal.Copy(this.Data, 0, mydata, this.DataLength);
					PrimaryPowerCustomDefaultStruct cd = (PrimaryPowerCustomDefaultStruct)Marshal.PtrToStructure(mydata, typeof(PrimaryPowerCustomDefaultStruct));
					retValue = SerializationHelper.ToHostOrder(cd.m);
				}
				finally
				{
					// The unmanaged buffer is freed even if copying or unmarshaling throws.
					Marshal.FreeHGlobal(mydata);
				}
			}
			else
			{
                return 0;
			}
            return retValue;
        }

		/// <summary>
		/// Mirror of Get_m_Value: it unpacks the whole struct but returns only b.
		/// </summary>
		public int Get_b_Value()
        {
            int retValue;
			if(this.DataLength > 0)
			
			{
				IntPtr mydata = new IntPtr();
				try
				{
					mydata = Marshal.AllocHGlobal(this.DataLength);
					Marshal.Copy(this.Data, 0, mydata, this.DataLength);
					PrimaryPowerCustomDefaultStruct cd = (PrimaryPowerCustomDefaultStruct)Marshal.PtrToStructure(mydata, typeof(PrimaryPowerCustomDefaultStruct));
					retValue = SerializationHelper.ToHostOrder(cd.b);
				}
				finally
				{
					Marshal.FreeHGlobal(mydata);
				}
			}
			else
			{
                return 0;
			}
            return retValue;
        }

        public PrimaryPowerCustomDefault() {
        }
    }
}
