/*
 * Shows how data moves between the helper's calls. The states, covariance and g_temp arrays of one
 * RealMagCal step are passed into the next step. Then a set of equal-length sample arrays goes to
 * RealMagCalOut, and last the preallocated buffers of RealMagCalOutParameterN, limited by
 * dataSize, go to RealMagCalOutN. Results only reach the console; nothing is checked or returned.
 */
using System;
using Melvolin.Algorithm.RealMagCal.Entity;
using Melvolin.Algorithm.RealMagCal.Utils;

namespace Melvolin.Algorithm.RealMagCal.Example
{
    /// <summary>
    /// Runs each of the three calls of RealMagCalHelper on a few made-up samples and prints what
    /// comes back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Only mag is set, so states, covariance and g_temp start from whatever the parameter
            // object holds by default.
            RealMagCalParameter step = new RealMagCalParameter { mag = new double[] { 0.30, -0.12, 0.45 } };
            RealMagCalResult first = RealMagCalHelper.RealMagCal(step);
            // The range [0..3] copies the first three entries of states into a new array, so only
            // those are printed.
            Print("RealMagCal step 1 states[0..3]", first.states[0..3]);
            Print("RealMagCal step 1 flagOut", first.flagOut);

            // The next step is fed the first result's state.
            RealMagCalParameter nextStep = new RealMagCalParameter
            {
                mag = new double[] { 0.31, -0.11, 0.44 },
                states = first.states,
                covariance = first.covariance,
                g_temp = first.g_temp
            };
            RealMagCalResult second = RealMagCalHelper.RealMagCal(nextStep);
            Print("RealMagCal step 2 states[0..3]", second.states[0..3]);
            Print("RealMagCal step 2 flagOut", second.flagOut);

            // One array instance backs every all-zero series below, so each of those fields reads
            // the same three zeros.
            double[] zeros = new double[3];
            // Every series holds three samples, one per index, and ftempOut is given twenty slots.
            RealMagCalOutParameter series = new RealMagCalOutParameter
            {
                gyroInX = new double[] { 0.01, 0.02, 0.03 },
                gyroInY = zeros,
                gyroInZ = zeros,
                magX = new double[] { 0.30, 0.31, 0.32 },
                magY = new double[] { -0.12, -0.11, -0.10 },
                magZ = new double[] { 0.45, 0.44, 0.43 },
                statesOut1 = new double[] { 0.10, 0.10, 0.10 },
                statesOut2 = new double[] { -0.10, -0.10, -0.10 },
                statesOut3 = new double[] { 0.40, 0.40, 0.40 },
                statesOut4 = zeros,
                statesOut5 = zeros,
                statesOut6 = zeros,
                statesOut7 = zeros,
                statesOut8 = zeros,
                ftempOut = new double[20]
            };
            RealMagCalOutResult seriesResult = RealMagCalHelper.RealMagCalOut(series);
            Print("RealMagCalOut distance1", seriesResult.distance1);
            Print("RealMagCalOut distance2", seriesResult.distance2);
            Print("RealMagCalOut distance3", seriesResult.distance3);
            // Only the length of ftempOut is printed, not its contents.
            Console.WriteLine("RealMagCalOut ftempOut length: " + seriesResult.ftempOut.Length);

            // The buffers of RealMagCalOutParameterN already exist, so samples are written
            // straight in by index, and dataSize 2 limits the call to the first two of them.
            RealMagCalOutParameterN buffers = new RealMagCalOutParameterN { dataSize = 2 };
            buffers.magX[0] = 0.30; buffers.magX[1] = 0.31;
            buffers.magY[0] = -0.12; buffers.magY[1] = -0.11;
            buffers.magZ[0] = 0.45; buffers.magZ[1] = 0.44;
            // statesOut2 and statesOut3 are left untouched here.
            buffers.statesOut1[0] = 0.10; buffers.statesOut1[1] = 0.10;
            RealMagCalOutResult buffersResult = RealMagCalHelper.RealMagCalOutN(buffers);
            Print("RealMagCalOutN distance1", buffersResult.distance1);
            Print("RealMagCalOutN distance2", buffersResult.distance2);
            Print("RealMagCalOutN distance3", buffersResult.distance3);
            Console.WriteLine("RealMagCalOutN ftempOut length: " + buffersResult.ftempOut.Length);
        }

        private static void Print(string name, double[] values)
        {
            // The format 0.###### prints at most six decimals and drops trailing zeros, so
            // 0.1234567 prints as 0.123457 and 0.10 as 0.1.
            Console.WriteLine(name + ": " + string.Join(", ", Array.ConvertAll(values, value => value.ToString("0.######"))));
        }
    }
}
