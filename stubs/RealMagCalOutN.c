/*
 * Plain stand-in for the native routine RealMagCalOutN (RealMagCalOutN.dll), which can't be had here.
 * It is not the calibration filter: for each of the first (int)N samples it writes
 * magX - statesOut1, magY - statesOut2 and magZ - statesOut3 to distance1 to distance3.
 * ftempOut and the other buffers are left as they are.
 */
void RealMagCalOutN(double N, const double *gyroInX, const double *gyroInY, const double *gyroInZ,
                    const double *magX, const double *magY, const double *magZ,
                    const double *statesOut1, const double *statesOut2, const double *statesOut3,
                    const double *statesOut4, const double *statesOut5, const double *statesOut6,
                    const double *statesOut7, const double *statesOut8, double *ftempOut,
                    double *distance1, double *distance2, double *distance3)
{
    int i;
    for (i = 0; i < (int)N; i++)
    {
        distance1[i] = magX[i] - statesOut1[i];
        distance2[i] = magY[i] - statesOut2[i];
        distance3[i] = magZ[i] - statesOut3[i];
    }
}
