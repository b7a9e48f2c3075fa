namespace Melvolin.Algorithm.RealMagCal.Entity
{
    /// <summary>
    /// Input for RealMagCalOut. No array has a default, so the caller supplies every series and
    /// ftempOut. gyroInX is required because its length sizes the outputs. The method overwrites
    /// distance1 to distance3 with new arrays of that length. Each series is pinned only while its
    /// wrapper lives, and ftempOut comes back as the same instance in the result.
    /// </summary>
    public class RealMagCalOutParameter
    {
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInX { get; set; }
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInY { get; set; }
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInZ { get; set; }
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magX { get; set; }
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magY { get; set; }
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magZ { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut1 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut2 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut3 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut4 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut5 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut6 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut7 { get; set; }
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut8 { get; set; }
        /// <summary>
        /// 补偿温度 -> [N,1] double
        /// </summary>
        public double[] ftempOut { get; set; }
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
    }
}
