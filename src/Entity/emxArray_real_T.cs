/*
 * Holds a pointer to double data, a pointer to an int size array, a capacity and a dimension
 * count, in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace Melvolin.Algorithm.RealMagCal.Entity
{
    [StructLayout(LayoutKind.Sequential)]
    public struct emxArray_real_T
    {
        public IntPtr data;
        public IntPtr size;
        public int allocatedSize;
        public int numDimensions;

        [MarshalAs(UnmanagedType.U1)]
        public bool canFreeData;
    }
}
