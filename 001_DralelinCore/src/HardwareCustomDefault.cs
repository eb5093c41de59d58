/*
 * Packs two integer adjustment values into the inherited Data byte array and reads them back out.
 * SetValues converts each value with ToNetworkOrder, copies a packed struct through unmanaged
 * memory into Data, and sets DataLength to the struct size. Each getter copies Data into unmanaged
 * memory, rebuilds the struct, and converts its field back with ToHostOrder.
 */
namespace Dralelin.Core 
{
    public class HardwareCustomDefault : CustomDefault
    {
        /// <summary>
        /// With Pack = 1 and sequential layout, the struct is 8 bytes: Adjust_12V at offset 0 and
        /// Adjust_5V at offset 4.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        private struct HardwareCustomDefaultStruct 
        {
            public int Adjust_12V;
            public int Adjust_5V;
        }

        /// <summary>
        /// Overwrites EntityType, DataLength and Data together, so the three always describe the
        /// same payload after this call.
        /// </summary>
        public void SetValues(int aAdjust_12V, int aAdjust_5V)
        {
            EntityType = DefaultTypes.CDT_Hardware;
            HardwareCustomDefaultStruct hardwareCustomDefault = new HardwareCustomDefaultStruct
            {
                Adjust_12V = SerializationHelper.ToNetworkOrder(aAdjust_12V),
                Adjust_5V = SerializationHelper.ToNetworkOrder(aAdjust_5V)
            };
            // Evaluates to 8 for this struct, so Data becomes a new 8-byte array.
            DataLength = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(hardwareCustomDefault);
            Data = new byte[DataLength];
            System.IntPtr ptrMem = System.IntPtr.Zero;
            try
            {
                ptrMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(DataLength);
                System.Runtime.InteropServices.Marshal.StructureToPtr(hardwareCustomDefault, ptrMem, false);
                System.Runtime.InteropServices.Marshal.Copy(ptrMem, Data, 0, DataLength);
            }
            finally
            {
                // Frees only if the allocation succeeded, so a failed AllocHGlobal does not lead
                // to a second failure here.
                if (ptrMem != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrMem);
                }
            }
        }

        /// <summary>
        /// Returns 0 when DataLength is 0, meaning SetValues has not filled Data.
        /// </summary>
        public int GetAdjust_12V_Value()
        {
            if (DataLength > 0)
            {
                System.IntPtr ptrMem = new System.IntPtr();
                try
                {
                    ptrMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(DataLength);
                    System.Runtime.InteropServices.Marshal.Copy(Data, 0, ptrMem, DataLength);
                    HardwareCustomDefaultStruct hardwareCustomDefault = (HardwareCustomDefaultStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrMem, typeof(HardwareCustomDefaultStruct));
                    return SerializationHelper.ToHostOrder(hardwareCustomDefault.Adjust_12V);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrMem);
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Follows the same steps as GetAdjust_12V_Value, but reads the field at offset 4.
        /// </summary>
        public int GetAdjust_5V_Value()
        {
            if (DataLength > 0)
            {
                System.IntPtr ptrMem = new System.IntPtr();
                try
                {
                    ptrMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(DataLength);
                    System.Runtime.InteropServices.Marshal.Copy(Data, 0, ptrMem, DataLength);
                    HardwareCustomDefaultStruct hardwareCustomDefault = (HardwareCustomDefaultStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrMem, typeof(HardwareCustomDefaultStruct));
                    return SerializationHelper.ToHostOrder(hardwareCustomDefault.Adjust_5V);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrMem);
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
