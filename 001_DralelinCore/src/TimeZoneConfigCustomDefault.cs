using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    /// <summary>
    /// Packs the single Control byte into Data for entity type 18 and reads it back.
    /// </summary>
    public class TimeZoneConfigCustomDefault : CustomDefault
    {
        /// <summary>
        /// Pack = 1 with a single Byte field makes the marshalled size one byte, so DataLength
        /// becomes 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct TimeZoneConfigCustomDefaultStruct
        {
            public Byte Control;
        }

        public void SetValues(Byte aControl)
        {
            EntityType = 18;

            TimeZoneConfigCustomDefaultStruct lValues = new TimeZoneConfigCustomDefaultStruct();

            // Initialize Values.
	        lValues.Control = aControl;

            // The size is taken from the marshalled layout, so Data always matches what
            // Get_Control_Value reads back.
            DataLength = (UInt16)Marshal.SizeOf(lValues);

            Data = new Byte[DataLength];

            IntPtr pnt = IntPtr.Zero;

            // The unmanaged buffer is freed in finally, so a failed copy cannot leak it.
            try
            {   
                // Allocate unmanaged memory to hold data
                pnt = Marshal.AllocHGlobal(DataLength);

                // copy values to memory
                Marshal.StructureToPtr(lValues, pnt, false);

                // Marshal struct into byte array.
                Marshal.Copy(pnt, Data, 0, DataLength);
            }
            finally
            {   
                // Free unmanaged memory. 
                if (pnt != IntPtr.Zero)
                    Marshal.FreeHGlobal(pnt);
		    }
        }

        /// <summary>
        /// Returns the byte widened to Int32; when Data is empty, 0 is returned, the same as a
        /// stored Control of 0.
        /// </summary>
        public Int32 Get_Control_Value()
        {

	        if (DataLength > 0)
	        {
                IntPtr pnt = new IntPtr();

                // Data must hold at least DataLength bytes, or Marshal.Copy throws before the
                // struct is read.
                try
		        {

			        // Allocate unmanaged memory to hold data.
        	        pnt = Marshal.AllocHGlobal(DataLength);
        	        
			        // Copy byte array to memory.
			        Marshal.Copy(Data, 0, pnt, DataLength);

			        // Marshal memory into struct.
			        TimeZoneConfigCustomDefaultStruct lValues = (TimeZoneConfigCustomDefaultStruct)Marshal.PtrToStructure(pnt, typeof(TimeZoneConfigCustomDefaultStruct));

			        return lValues.Control;
		        }
		        finally 
		        {
			        // Free unmanaged memory.
			        Marshal.FreeHGlobal(pnt);
		        }
	        }
	        return default(Int32);
	    }
    }
}
