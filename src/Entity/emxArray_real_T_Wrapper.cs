/*
 * Presents a managed double array to native code as an emxArray_real_T without copying it: the
 * constructor pins the array and a one-element size array, and Dispose or the finalizer releases
 * both pins.
 */
using System;
using System.Runtime.InteropServices;
namespace Melvolin.Algorithm.RealMagCal.Entity
{
    public class emxArray_real_T_Wrapper : IDisposable
    {
        private emxArray_real_T value;
        private GCHandle dataHandle;
        private GCHandle sizeHandle;

        public emxArray_real_T Value
        {
            get { return value; }
        }

        public double[] Data
        {
            get
            {
                // Returns a fresh copy of allocatedSize values read through the data pointer, so
                // edits to the returned array do not reach the pinned buffer.
                double[] data = new double[value.allocatedSize];
                Marshal.Copy(this.value.data, data, 0, value.allocatedSize);
                return data;
            }
        }

        public emxArray_real_T_Wrapper(double[] data)
        {
            dataHandle = GCHandle.Alloc(data, GCHandleType.Pinned);
            value.data = dataHandle.AddrOfPinnedObject();

            // The size array holds one length because numDimensions is 1, e.g. a 500-element array
            // gives size {500}.
            sizeHandle = GCHandle.Alloc(new int[] { data.Length }, GCHandleType.Pinned);
            value.size = sizeHandle.AddrOfPinnedObject();

            value.allocatedSize = data.Length;
            value.numDimensions = 1;
            value.canFreeData = false;
        }

        public void Dispose()
        {
            dataHandle.Free();
            // A null array stops the constructor before sizeHandle is allocated.
            if (sizeHandle.IsAllocated)
                sizeHandle.Free();
            GC.SuppressFinalize(this);
        }

        ~emxArray_real_T_Wrapper()
        {
            this.Dispose();
        }
    }
}
