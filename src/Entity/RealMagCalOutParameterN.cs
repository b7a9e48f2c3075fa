namespace Melvolin.Algorithm.RealMagCal.Entity
{
    /// <summary>
    /// Input for RealMagCalOutN. Every series is preallocated to 100000 entries, so dataSize must
    /// not exceed 100000, or copying the distances back throws. dataSize is a double because the
    /// native routine takes it that way, and it is truncated when results are copied back. ftempOut
    /// is preallocated to 20 entries and is returned as this same array.
    /// </summary>
    public class RealMagCalOutParameterN
    {
        /// <summary>
        /// 数据量 -> [N,1] double
        /// </summary>
        public double dataSize { get; set; }
        
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInX { get; set; } = new double[100000];
        
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInY { get; set; } = new double[100000];
        
        /// <summary>
        /// 陀螺仪-> [N,1] double
        /// </summary>
        public double[] gyroInZ { get; set; } = new double[100000];
        
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magX { get; set; } = new double[100000];
        
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magY { get; set; } = new double[100000];
        
        /// <summary>
        /// 磁场-> [N,1] double
        /// </summary>
        public double[] magZ { get; set; } = new double[100000];
        
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut1 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut2 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut3 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut4 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut5 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut6 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut7 { get; set; } = new double[100000];
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] statesOut8 { get; set; } = new double[100000];
        
        /// <summary>
        /// 补偿温度 -> [N,1] double
        /// </summary>
        public double[] ftempOut { get; set; } = new double[20];

        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance1 { get; set; } = new double[100000];
        
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance2 { get; set; } = new double[100000];
        
        /// <summary>
        /// 状态变量-> [N,1] double
        /// </summary>
        public double[] distance3 { get; set; } = new double[100000];
    }
}
