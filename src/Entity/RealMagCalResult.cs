namespace Melvolin.Algorithm.RealMagCal.Entity
{
    /// <summary>
    /// Output of one RealMagCal step. RealMagCal replaces the initializers for states, covariance
    /// and g_temp with the parameter's arrays, while flagOut keeps its own array.
    /// </summary>
    public class RealMagCalResult
    {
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
        /// 结果 -> [3,1] double
        /// </summary>
        public double[] flagOut { get; set; } = new double[3];
    }
}
