/*
 * Defines structs that the interop marshaler copies to and from native memory. A union wrapper
 * places one record at offset zero. A parameter block packs bytes, fixed-length strings and 32-bit
 * integers in declaration order. A reading set holds three-float peak, RMS and peak-to-peak
 * arrays.
 */
using System;
using System.Runtime.InteropServices; //引用解释服务
namespace BriraZo.Model
{
    /// <summary>
    /// Explicit layout lets any later field at offset zero overlay the same bytes as ulvib, as in a
    /// C union.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct union_Linst
    {
        [FieldOffset(0)]
        public Linst_vib_TypeDef ulvib;//8+1 块一块独立
    }

    [Serializable]
    public struct userpam_TypeDef
    {
        /// <summary>
        /// Without a StructLayout attribute the struct marshals sequentially, so field order fixes
        /// the byte layout, and inserting or reordering fields shifts every later offset.
        /// </summary>
        public byte Work_mode;
        public byte big_nameno; //one big name index
        public byte big_weino;
        public byte big_analyno;//big_analyno
        /// <summary>
        /// ByValTStr reserves four characters including the terminating null, so at most three
        /// characters survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string list_weino; //如果big_weino为16 则权重滤波启动，这个是对应的权重名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string list_nameno;//权重滤波名 big_nameno==16 为整体权重名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string list_analyno;//exp 分析名，album

        public byte f0no;//滤波选择no
        public byte oct_nameno;//octno
        public byte dispmode;
        public byte language;////0x0102
        public byte save_template;//0x0104   
        public byte lpmax;
        public ushort uartflag2;
        public byte HP_fno;//0x011a
        public byte LP_fno;//0x011b
        public ushort reserve0;//0x011c
        public byte BT_no;//0x01e0
        public byte acout;//0x01e1
        public byte acout_amp;//0x01e2
        public byte dcout;//0x01e3
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string Mobile_NO;  //0x01e4
        public Int32 sum; //0x01f0
        public Int32 reserve1;
        public Int32 reserve2;
        public Int32 AD_fs;
        public Int32 reserve3;
        public Int32 reserve4;
        public Int32 reserve5;
        public Int32 reserve6;//0x200
    }

    public struct vm_linst
    {
        /// <summary>
        /// SizeConst fixes each array at three floats in native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
        public float[] vm_peak1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
        public float[] vm_rms1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
        public float[] vm_pp1;

    }
}
