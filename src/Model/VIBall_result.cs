using System.Runtime.InteropServices; //引用解释服务

namespace BriraZo.Model
{
    /// <summary>
    /// 振动采样数据,用于某种振动计算的结果
    /// </summary>
    public struct VIBall_result
    {
        /// <summary> //1秒EXP特征值 
        /// 记录 1 8 秒EXP 3个轴，
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] arms_exp1;
        /// <summary> //1秒EXP特征值 
        /// 记录 1 8 秒EXP 3个轴，
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] arms_exp8;


        /// <summary> //1秒线振值
        /// 记录 1 8 秒LIN 9个值
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] arms_lin1;
        /// <summary> //1秒线振值
        /// 记录 1 8 秒LIN  9个值
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] arms_lin8;

        /// <summary> //取1秒EXP特征值的总和
        /// 记录 1 8 秒EXP 3个轴，
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] vlb_exp1;
        /// <summary> //取1秒EXP特征值的总和
        /// 记录 1 8 秒EXP 3个轴，
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] vlb_exp8;


        /// <summary> //取1秒线振值的总和
        /// 记录 1 8 秒LIN 9个值
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] vlb_lin1;
        /// <summary> //取1秒线振值的总和
        /// 记录 1 8 秒LIN  9个值
        /// 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] vlb_lin8;

        /// <summary>
        /// 按用户设置时长的leqT值（所有1秒的总加权有效值总合）
        /// 这个由vlb_exp8按用户设时间累加得到
        /// 
        /// 3个轴，约120数据量的折算振级的总和
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] leqT_sum; //3个轴，约120数据量的折算振级的总和

        /// <summary>
        /// 按用户设置时长的rms之前的值，需要乘以 1/sqrt(T)
        /// 然后再换算成波峰因数,就是rms_T
        /// Crest_TsumValue
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] rms_T; //3个轴

        /// <summary>
        /// 按用户设置时长的leqT值（所有1秒的总加权有效值总合）
        /// 这个由vlb_exp8按用户设时间累加得到
        /// 2个数据 传统折算振级，等效折算振级
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
        public float[] vlb_eqT; //3个轴

        /// <summary>
        /// 存储1秒的exp特征值 记录 1 8 秒EXP 3个轴，
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3 * 2 * 3, ArraySubType = UnmanagedType.R4)]
        public float[] exp_buf;

        /// <summary>
        /// 存储1秒的线振 记录 1 8 秒LIN  9个值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3 * 2 * 3, ArraySubType = UnmanagedType.R4)]
        public float[] lin_buf;//振级计算的数据数组，原始数据存储这里面
    }
}
