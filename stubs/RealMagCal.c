/*
 * Plain stand-in for the native routine RealMagCal (RealMagCal.dll), which can't be had here.
 * It is not the calibration filter: for k = 0..2 it moves states[k] toward mag[k] by dt_imu[k]
 * and writes what is left of the difference to flagOut[k]. The other arrays are left as they are.
 */
void RealMagCal(const double acc[3], const double gyro[3], const double mag[3], const double q[4],
                double states[15], double covariance[225], const double dt_imu[3], double g_temp[10],
                double flagOut[3])
{
    int k;
    for (k = 0; k < 3; k++)
    {
        states[k] += dt_imu[k] * (mag[k] - states[k]);
        flagOut[k] = mag[k] - states[k];
    }
}
