using System.Runtime.InteropServices; //引用解释服务

namespace BriraZo.Model
{
    /// <summary>
    /// 振动分频数组,用于某种振动计算的结果
    /// </summary>
    public struct VIB13_result
    {
        /// <summary>
        ///60个1/12倍频程 +10个1/1倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 70, ArraySubType = UnmanagedType.R4)]
        public float[] vib_13oct;

        /// <summary> //1秒有效值
        /// 30个1/12倍频程 +5个1/1倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35, ArraySubType = UnmanagedType.R4)]
        public float[] vib_leqt13oct;

        /// <summary> //1秒最大值
        /// 60个1/12倍频程 +10个1/1倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 70, ArraySubType = UnmanagedType.R4)]
        public float[] vib_max13oct;

        /// <summary> //1秒最最小值
        /// 60个1/12倍频程 +10个1/1倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 70, ArraySubType = UnmanagedType.R4)]
        public float[] vib_min13oct;

        /// <summary>
        /// 30个1/12倍频程 +5个1/1倍频程  //按用户时长的总振级(或总加权有效值)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35, ArraySubType = UnmanagedType.R4)]
        public float[] vib_leqT13oct;

        /// <summary> //针对1/1倍频程，峰峰值/度量系数（用于位移RMS值的计算 ）
        /// 35个1/1倍频程 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35, ArraySubType = UnmanagedType.R4)]
        public float[] vib_disp13oct;

        /// <summary> //1秒有效值
        /// 35个1/1倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35, ArraySubType = UnmanagedType.R4)]
        public float[] vib1s_13oct;
    }
}
