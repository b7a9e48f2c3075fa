namespace Melvolin.Algorithm.RealMagCal.Entity
{
    /// <summary>
    /// Input for one RealMagCal step. The arrays hold q 4, states 15, covariance 225 (15 × 15) and
    /// g_temp 10 entries. states, covariance and g_temp are returned by reference in the result.
    /// dt_imu defaults to 0.005 in all three entries.
    /// </summary>
    public class RealMagCalParameter
    {
        /// <summary>
        /// 加速度 -> [3,1] double
        /// </summary>
        public double[] acc { get; set; } = new double[3];

        /// <summary>
        /// 陀螺仪 -> [3,1] double
        /// </summary>
        public double[] gyro { get; set; } = new double[3];

        /// <summary>
        /// 磁场 -> [3,1] double
        /// </summary>
        public double[] mag { get; set; } = new double[3];

        /// <summary>
        /// 四元数 -> [4,1] double
        /// </summary>
        public double[] q { get; set; } = new double[4];

        /// <summary>
        /// 状态量 -> [15,1] double
        /// </summary>
        public double[] states { get; set; } = new double[15];

        /// <summary>
        /// 状态量 -> [225,1] double
        /// </summary>
        public double[] covariance { get; set; } = new double[225];

        /// <summary>
        /// 温度补偿 -> [10,1] double
        /// </summary>
        public double[] g_temp { get; set; } = new double[10];

        /// <summary>
        /// 时间采样 -> [3,1] double
        /// </summary>
        public double[] dt_imu { get; set; } = new double[] { 0.005, 0.005, 0.005 };
    }
}
