/*
 * Bridges three native routines to the entity classes. RealMagCal passes single-sample arrays
 * straight through and hands back the parameter's state, covariance and temperature arrays in the
 * result. RealMagCalOut wraps each input series as an emxArray_real_T, allocates distance arrays
 * matching the gyroInX length, calls the native routine and copies the distances out.
 * RealMagCalOutN passes fixed-size buffers plus a sample count and copies the first count distance
 * values into right-sized arrays.
 */
using System.Runtime.InteropServices;
using Melvolin.Algorithm.RealMagCal.Entity;

namespace Melvolin.Algorithm.RealMagCal.Utils
{
    public class RealMagCalHelper
    {
        /// <summary>
        /// Each double array reaches native code as a pointer with no length attached, so the sizes
        /// fixed in RealMagCalParameter, such as 15 states and 225 covariance values, are what the
        /// arrays must hold.
        /// </summary>
        [DllImport("RealMagCal.dll", EntryPoint = "RealMagCal", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RealMagCal(double[] acc, double[] gyro, double[] mag, double[] q, double[] states, double[] covariance, double[] dt_imu, double[] g_temp, double[] flagOut);

        /// <summary>
        /// The emxArray_real_T arguments are passed by value, so the native routine receives copies
        /// of the structs but the same pinned data buffers behind them.
        /// </summary>
        [DllImport("RealMagCalOut.dll", EntryPoint = "RealMagCalOut", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RealMagCalOut(emxArray_real_T gyroInX,
            emxArray_real_T gyroInY,
            emxArray_real_T gyroInZ,
            emxArray_real_T magX,
            emxArray_real_T magY,
            emxArray_real_T magZ,
            emxArray_real_T statesOut1,
            emxArray_real_T statesOut2,
            emxArray_real_T statesOut3,
            emxArray_real_T statesOut4,
            emxArray_real_T statesOut5,
            emxArray_real_T statesOut6,
            emxArray_real_T statesOut7,
            emxArray_real_T statesOut8,
            double[] ftempOut,
            emxArray_real_T distance1,
            emxArray_real_T distance2,
            emxArray_real_T distance3
            );

        /// <summary>
        /// No size travels with these arrays; the count in the first argument is the only length
        /// given to the native routine.
        /// </summary>
        [DllImport("RealMagCalOutN.dll", EntryPoint = "RealMagCalOutN", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RealMagCalOutN(double N, double[] gyroInX,
            double[] gyroInY,
            double[] gyroInZ,
            double[] magX,
            double[] magY,
            double[] magZ,
            double[] statesOut1,
            double[] statesOut2,
            double[] statesOut3,
            double[] statesOut4,
            double[] statesOut5,
            double[] statesOut6,
            double[] statesOut7,
            double[] statesOut8,
            double[] ftempOut,
            double[] distance1,
            double[] distance2,
            double[] distance3
            );

        /// <summary>
        /// Fills flagOut in a fresh result, then hands back the very states, covariance and g_temp
        /// arrays that went in.
        /// </summary>
        public static RealMagCalResult RealMagCal(RealMagCalParameter realMagCalParameter)
        {
            RealMagCalResult realMagCalResult = new RealMagCalResult();

            RealMagCal(realMagCalParameter.acc,
                realMagCalParameter.gyro,
                realMagCalParameter.mag,
                realMagCalParameter.q,
                realMagCalParameter.states,
                realMagCalParameter.covariance,
                realMagCalParameter.dt_imu,
                realMagCalParameter.g_temp,
                realMagCalResult.flagOut);

            // These assignments share the parameter's arrays rather than copying them, so the
            // result and the parameter see the same values, including anything the native call
            // wrote into them.
            realMagCalResult.states = realMagCalParameter.states;
            realMagCalResult.covariance = realMagCalParameter.covariance;
            realMagCalResult.g_temp = realMagCalParameter.g_temp;

            return realMagCalResult;
        }

        public static RealMagCalOutResult RealMagCalOut(RealMagCalOutParameter realMagCalOutParameter)
        {
            RealMagCalOutResult realMagCalOutResult = new RealMagCalOutResult();

            // Each wrapper pins its array until it is disposed when this method ends. The native
            // call therefore reads and writes the caller's arrays directly.
            using emxArray_real_T_Wrapper gyroInX = new emxArray_real_T_Wrapper(realMagCalOutParameter.gyroInX);
            using emxArray_real_T_Wrapper gyroInY = new emxArray_real_T_Wrapper(realMagCalOutParameter.gyroInY);
            using emxArray_real_T_Wrapper gyroInZ = new emxArray_real_T_Wrapper(realMagCalOutParameter.gyroInZ);
            using emxArray_real_T_Wrapper magX = new emxArray_real_T_Wrapper(realMagCalOutParameter.magX);
            using emxArray_real_T_Wrapper magY = new emxArray_real_T_Wrapper(realMagCalOutParameter.magY);
            using emxArray_real_T_Wrapper magZ = new emxArray_real_T_Wrapper(realMagCalOutParameter.magZ);
            using emxArray_real_T_Wrapper statesOut1 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut1);
            using emxArray_real_T_Wrapper statesOut2 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut2);
            using emxArray_real_T_Wrapper statesOut3 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut3);
            using emxArray_real_T_Wrapper statesOut4 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut4);
            using emxArray_real_T_Wrapper statesOut5 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut5);
            using emxArray_real_T_Wrapper statesOut6 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut6);
            using emxArray_real_T_Wrapper statesOut7 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut7);
            using emxArray_real_T_Wrapper statesOut8 = new emxArray_real_T_Wrapper(realMagCalOutParameter.statesOut8);

            // Distance buffers are sized from gyroInX alone, e.g. 2000 gyro samples gives three
            // 2000-element arrays; they replace any arrays the caller set and must exist before
            // being wrapped.
            realMagCalOutParameter.distance1 = new double[realMagCalOutParameter.gyroInX.Length];
            realMagCalOutParameter.distance2 = new double[realMagCalOutParameter.gyroInX.Length];
            realMagCalOutParameter.distance3 = new double[realMagCalOutParameter.gyroInX.Length];

            using emxArray_real_T_Wrapper distance1 = new emxArray_real_T_Wrapper(realMagCalOutParameter.distance1);
            using emxArray_real_T_Wrapper distance2 = new emxArray_real_T_Wrapper(realMagCalOutParameter.distance2);
            using emxArray_real_T_Wrapper distance3 = new emxArray_real_T_Wrapper(realMagCalOutParameter.distance3);

            // ftempOut goes as a plain array pointer while every other series goes as an
            // emxArray_real_T struct.
            RealMagCalOut(
                gyroInX.Value,
                gyroInY.Value,
                gyroInZ.Value,
                magX.Value,
                magY.Value,
                magZ.Value,
                statesOut1.Value,
                statesOut2.Value,
                statesOut3.Value,
                statesOut4.Value,
                statesOut5.Value,
                statesOut6.Value,
                statesOut7.Value,
                statesOut8.Value,
                realMagCalOutParameter.ftempOut,
                distance1.Value,
                distance2.Value,
                distance3.Value
                );

            // Data copies allocatedSize values, equal to the gyroInX length here, so the result
            // holds arrays separate from the parameter's distance buffers.
            realMagCalOutResult.distance1 = distance1.Data;
            realMagCalOutResult.distance2 = distance2.Data;
            realMagCalOutResult.distance3 = distance3.Data;
            // ftempOut is returned by reference, not copied.
            realMagCalOutResult.ftempOut = realMagCalOutParameter.ftempOut;

            return realMagCalOutResult;
        }

        /// <summary>
        /// Unlike RealMagCalOut, this path uses no pinning wrappers: the parameter's preallocated
        /// buffers, 100000 elements each by default, are passed directly and dataSize states how
        /// many are in use.
        /// </summary>
        public static RealMagCalOutResult RealMagCalOutN(RealMagCalOutParameterN realMagCalOutParameterN)
        {
            RealMagCalOutResult realMagCalOutResult = new RealMagCalOutResult();

            RealMagCalOutN(
            realMagCalOutParameterN.dataSize,
                realMagCalOutParameterN.gyroInX,
                realMagCalOutParameterN.gyroInY,
                realMagCalOutParameterN.gyroInZ,
                realMagCalOutParameterN.magX,
                realMagCalOutParameterN.magY,
                realMagCalOutParameterN.magZ,
                realMagCalOutParameterN.statesOut1,
                realMagCalOutParameterN.statesOut2,
                realMagCalOutParameterN.statesOut3,
                realMagCalOutParameterN.statesOut4,
                realMagCalOutParameterN.statesOut5,
                realMagCalOutParameterN.statesOut6,
                realMagCalOutParameterN.statesOut7,
                realMagCalOutParameterN.statesOut8,
                realMagCalOutParameterN.ftempOut,
                realMagCalOutParameterN.distance1,
                realMagCalOutParameterN.distance2,
                realMagCalOutParameterN.distance3
                );

            // The cast truncates toward zero, e.g. dataSize 1500.7 gives 1500; with the default
            // buffers a size above 100000 makes the copy loop throw IndexOutOfRangeException.
            int size = (int)realMagCalOutParameterN.dataSize;
            realMagCalOutResult.distance1 = new double[size];
            realMagCalOutResult.distance2 = new double[size];
            realMagCalOutResult.distance3 = new double[size];
            // Copies only the first size values of each distance buffer, leaving the remaining
            // slots out of the result.
            for (var i = 0; i < size; i++)
            {
                realMagCalOutResult.distance1[i] = realMagCalOutParameterN.distance1[i];
                realMagCalOutResult.distance2[i] = realMagCalOutParameterN.distance2[i];
                realMagCalOutResult.distance3[i] = realMagCalOutParameterN.distance3[i];
            }
            // ftempOut is shared with the parameter, 20 elements by default, and is not trimmed to
            // size.
            realMagCalOutResult.ftempOut = realMagCalOutParameterN.ftempOut;

            return realMagCalOutResult;
        }
    }
}
