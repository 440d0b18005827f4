using System.Runtime.InteropServices; //引用解释服务

namespace BriraZo.Model
{
    /// <summary>
    /// 振动分频数组,用于某种振动计算的结果
    /// </summary>
    public struct VIB13_resultBy3401
    {
        /// <summary>
        ///126个1/48倍频程  
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126, ArraySubType = UnmanagedType.R4)]
        public float[] vib_13oct;

        /// <summary> //1秒有效值
        /// 42个1/48倍频程  
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42, ArraySubType = UnmanagedType.R4)]
        public float[] vib_leqt13oct;

        /// <summary> //1秒最大值
        /// 126个1/48倍频程 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126, ArraySubType = UnmanagedType.R4)]
        public float[] vib_max13oct;

        /// <summary> //1秒最最小值
        /// 126个1/48倍频程 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126, ArraySubType = UnmanagedType.R4)]
        public float[] vib_min13oct;

        /// <summary>
        /// 42个1/48倍频程   //按用户时长的总振级(或总加权有效值)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42, ArraySubType = UnmanagedType.R4)]
        public float[] vib_leqT13oct;

        /// <summary> //1秒有效值
        /// 42个1/48倍频程
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42, ArraySubType = UnmanagedType.R4)]
        public float[] vib1s_13oct;
    }
}
