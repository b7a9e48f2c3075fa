/*
 * Plain stand-in for the native routine RealMagCalOut (RealMagCalOut.dll), which can't be had here.
 * It is not the calibration filter: for each of the gyroInX.size[0] samples it writes
 * magX - statesOut1, magY - statesOut2 and magZ - statesOut3 to distance1 to distance3.
 * ftempOut and the other series are left as they are.
 */
typedef struct
{
    double *data;
    int *size;
    int allocatedSize;
    int numDimensions;
    unsigned char canFreeData;
} emxArray_real_T;

void RealMagCalOut(emxArray_real_T gyroInX, emxArray_real_T gyroInY, emxArray_real_T gyroInZ,
                   emxArray_real_T magX, emxArray_real_T magY, emxArray_real_T magZ,
                   emxArray_real_T statesOut1, emxArray_real_T statesOut2, emxArray_real_T statesOut3,
                   emxArray_real_T statesOut4, emxArray_real_T statesOut5, emxArray_real_T statesOut6,
                   emxArray_real_T statesOut7, emxArray_real_T statesOut8, double *ftempOut,
                   emxArray_real_T distance1, emxArray_real_T distance2, emxArray_real_T distance3)
{
    int i;
    for (i = 0; i < gyroInX.size[0]; i++)
    {
        distance1.data[i] = magX.data[i] - statesOut1.data[i];
        distance2.data[i] = magY.data[i] - statesOut2.data[i];
        distance3.data[i] = magZ.data[i] - statesOut3.data[i];
    }
}
