namespace Melvolin.Algorithm.RealMagCal.Entity
{
    /// <summary>
    /// Output of both batch runs. Distance arrays hold exactly the processed samples:
    /// gyroInX.Length or the truncated dataSize. ftempOut is the parameter's own array.
    /// </summary>
    public class RealMagCalOutResult
    {
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance1 { get; set; }

        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance2 { get; set; }

        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance3 { get; set; }

        /// <summary>
        /// 补偿温度 -> [N,1] double
        /// </summary>
        public double[] ftempOut { get; set; }
    }
}
