/*
 * Pins down the helper's visible behaviour with small exact numbers. RealMagCal hands back the
 * very arrays it was given, so a caller can chain steps. RealMagCalOut and RealMagCalOutN produce
 * per-sample differences between each mag axis and its statesOut series. RealMagCalOut must not
 * keep its input series reachable after returning, even when a null series makes it throw.
 * OutParameter builds a zero-filled series that each RealMagCalOut test then edits.
 */
using System;
using System.Runtime.CompilerServices;
using Melvolin.Algorithm.RealMagCal.Entity;
using Melvolin.Algorithm.RealMagCal.Utils;
using Xunit;

namespace Melvolin.Algorithm.RealMagCal.Tests
{
    public class RealMagCalHelperTests
    {
        [Fact]
        public void RealMagCal_CarriesStateFromOneStepIntoTheNext()
        {
            RealMagCalParameter first = new RealMagCalParameter
            {
                mag = new double[] { 8, 4, -2 },
                dt_imu = new double[] { 0.5, 0.5, 0.5 }
            };
            RealMagCalResult firstResult = RealMagCalHelper.RealMagCal(first);

            // Identity, not equality, is checked here: the result must expose the parameter's own
            // states, covariance and g_temp arrays, which is what lets the second step continue
            // from the first.
            Assert.Same(first.states, firstResult.states);
            Assert.Same(first.covariance, firstResult.covariance);
            Assert.Same(first.g_temp, firstResult.g_temp);
            // With mag {8,4,-2} and dt_imu 0.5, the first step is expected to report {4,2,-1},
            // each axis of mag halved.
            Assert.Equal(new double[] { 4, 2, -1 }, firstResult.flagOut);

            RealMagCalParameter second = new RealMagCalParameter
            {
                mag = new double[] { 8, 4, -2 },
                dt_imu = new double[] { 0.5, 0.5, 0.5 },
                states = firstResult.states,
                covariance = firstResult.covariance,
                g_temp = firstResult.g_temp
            };
            RealMagCalResult secondResult = RealMagCalHelper.RealMagCal(second);

            // After two steps the same states array is still in use, so the state lives in one
            // buffer that passes from call to call.
            Assert.Same(first.states, secondResult.states);
            // Each flagOut entry of this step equals mag minus the new state, for example 8 - 6 =
            // 2 and -2 - (-1.5) = -0.5.
            Assert.Equal(new double[] { 6, 3, -1.5 }, secondResult.states[0..3]);
            Assert.Equal(new double[] { 2, 1, -0.5 }, secondResult.flagOut);
        }

        [Fact]
        public void RealMagCalOut_GivesOneDistancePerSampleOfGyroInX()
        {
            RealMagCalOutParameter parameter = OutParameter(3);
            parameter.magX = new double[] { 5, 6, 7 };
            parameter.magY = new double[] { 1, 2, 3 };
            parameter.magZ = new double[] { -1, 0, 1 };
            parameter.statesOut1 = new double[] { 1, 1, 1 };
            parameter.statesOut2 = new double[] { 0.5, 0.5, 0.5 };
            parameter.statesOut3 = new double[] { 2, 2, 2 };
            double[] oldDistance1 = parameter.distance1 = new double[3];

            RealMagCalOutResult result = RealMagCalHelper.RealMagCalOut(parameter);

            // Each distance is a mag axis minus its statesOut series: 5 - 1 = 4 for distance1, 1 -
            // 0.5 = 0.5 for distance2 and -1 - 2 = -3 for distance3.
            Assert.Equal(new double[] { 4, 5, 6 }, result.distance1);
            Assert.Equal(new double[] { 0.5, 1.5, 2.5 }, result.distance2);
            Assert.Equal(new double[] { -3, -2, -1 }, result.distance3);
            // The parameter's distance arrays are replaced by new arrays with the result's values,
            // while ftempOut passes through as the same instance.
            Assert.NotSame(oldDistance1, parameter.distance1);
            Assert.Equal(result.distance1, parameter.distance1);
            Assert.Equal(result.distance2, parameter.distance2);
            Assert.Equal(result.distance3, parameter.distance3);
            Assert.Same(parameter.ftempOut, result.ftempOut);
        }

        [Fact]
        public void RealMagCalOut_EmptyGyroInXGivesEmptyDistances()
        {
            // Zero samples give empty distance arrays rather than null ones.
            RealMagCalOutResult result = RealMagCalHelper.RealMagCalOut(OutParameter(0));

            Assert.Empty(result.distance1);
            Assert.Empty(result.distance2);
            Assert.Empty(result.distance3);
        }

        [Fact]
        public void RealMagCalOut_ReleasesTheSeriesItPins()
        {
            // The weak reference follows gyroInY after the call has returned; if RealMagCalOut
            // still held a handle on it, the collection would leave it alive.
            WeakReference series = RunOutAndForgetASeries();
            GC.Collect();
            Assert.False(series.IsAlive);

            RealMagCalOutParameter parameter = OutParameter(3);
            // A null magY must come out of the call as a NullReferenceException.
            parameter.magY = null;
            Assert.Throws<NullReferenceException>(() => RealMagCalHelper.RealMagCalOut(parameter));
            // Finalizing the wrapper left half-built by the null series must not end the process.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void RealMagCalOutN_TruncatesDataSizeToTheCountOfDistances()
        {
            // dataSize 2.7 is truncated to 2, so the third entries written below are ignored.
            RealMagCalOutParameterN parameter = new RealMagCalOutParameterN { dataSize = 2.7 };
            parameter.magX[0] = 5; parameter.magX[1] = 6; parameter.magX[2] = 7;
            parameter.statesOut1[0] = 1; parameter.statesOut1[1] = 1; parameter.statesOut1[2] = 1;
            parameter.magY[1] = 3;
            parameter.magZ[0] = -2;

            RealMagCalOutResult result = RealMagCalHelper.RealMagCalOutN(parameter);

            // distance1 is magX minus statesOut1, so 5 - 1 = 4 and 6 - 1 = 5; statesOut2 and
            // statesOut3 stay zero, so distance2 and distance3 equal magY and magZ at the first
            // two indices.
            Assert.Equal(new double[] { 4, 5 }, result.distance1);
            Assert.Equal(new double[] { 0, 3 }, result.distance2);
            Assert.Equal(new double[] { -2, 0 }, result.distance3);
            Assert.Same(parameter.ftempOut, result.ftempOut);
            // ftempOut is the parameter's own twenty-slot buffer, handed back unchanged in
            // identity.
            Assert.Equal(20, result.ftempOut.Length);
        }

        /// <summary>
        /// NoInlining keeps parameter in this method's own frame, so after the return nothing in
        /// the test still refers to it and the collection can reclaim gyroInY.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference RunOutAndForgetASeries()
        {
            RealMagCalOutParameter parameter = OutParameter(3);
            RealMagCalHelper.RealMagCalOut(parameter);
            return new WeakReference(parameter.gyroInY);
        }

        /// <summary>
        /// Builds a series of fourteen zero-filled arrays of the given length plus a twenty-slot
        /// ftempOut; each test overwrites only the arrays it checks.
        /// </summary>
        private static RealMagCalOutParameter OutParameter(int samples)
        {
            return new RealMagCalOutParameter
            {
                gyroInX = new double[samples],
                gyroInY = new double[samples],
                gyroInZ = new double[samples],
                magX = new double[samples],
                magY = new double[samples],
                magZ = new double[samples],
                statesOut1 = new double[samples],
                statesOut2 = new double[samples],
                statesOut3 = new double[samples],
                statesOut4 = new double[samples],
                statesOut5 = new double[samples],
                statesOut6 = new double[samples],
                statesOut7 = new double[samples],
                statesOut8 = new double[samples],
                ftempOut = new double[20]
            };
        }
    }
}
