using System.Runtime.InteropServices; //引用解释服务

namespace BriraZo.Model
{
    /// <summary>
    /// 声压级总值,三组各4个值(每组第4个不显示)
    /// </summary>
    public struct SPLall_result
    {
        /// <summary>
        /// Marshalled inline as 12 four-byte floats, three groups of four.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.R4)]
        public float[] spl_all;
    }
}
