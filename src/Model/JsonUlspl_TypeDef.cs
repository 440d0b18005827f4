/*
 * Declares fixed-size value types whose MarshalAs attributes pin down a byte layout, so a block of
 * unmanaged memory can be read into them or written from them field by field. None carries a
 * StructLayout attribute, so each uses the C# default of sequential layout with default packing:
 * fields sit in declaration order, each aligned to its natural size. Result_Linst nests one
 * SLinst_TypeDefBy3301 and four Linst_vib_TypeDefBy3301 values, and Measure_TypeDef nests
 * Ts_TimeTypeDef and RTCTime values, so resizing an inner struct shifts every later offset in the
 * outer one.
 */
using System;
using System.Runtime.InteropServices;
using BriraZo;
using BriraZo.Model;

namespace BriraZo.Model
{
    /// <summary>
    /// Marshals to 193 floats, 772 bytes, with no padding: the ALL_ and dosi arrays hold 43 floats,
    /// so OCT_Linst starts at byte 172, and OCT_Leqt holds half as many values as OCT_Linst or
    /// OCT_Lp.
    /// </summary>
    public struct SLinst_TypeDef
    {
        /// <summary>
        /// ByValArray with SizeConst stores the array inline; reading from unmanaged memory yields
        /// a managed array of exactly SizeConst elements, while a default-constructed struct leaves
        /// every array field null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType=UnmanagedType.R4)]
        public float[] ALL_Linst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.R4)]
        public float[] ALL_Lp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.R4)]
        public float[] ALL_Leqt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.R4)]
        public float[] dosi_result1m;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Linst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Lp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Leqt;
    }

    /// <summary>
    /// 3301的声学瞬时值：与SLinst_TypeDef同序，OCT数组加宽到64/64/32（共203个float，812字节）
    /// </summary>
    public struct SLinst_TypeDefBy3301
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.R4)]
        public float[] ALL_Linst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.R4)]
        public float[] ALL_Lp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.R4)]
        public float[] ALL_Leqt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.R4)]
        public float[] dosi_result1m;
        /// <summary>
        /// The three OCT arrays grow by 4, 4 and 2 floats over SLinst_TypeDef, while the 43 floats
        /// ahead of them keep the same offsets in both structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Linst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Lp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Leqt;
    }

    /// <summary>
    /// Seven float arrays of 40 or 20 entries, 240 floats or 960 bytes in all; each 20-entry array
    /// holds half as many values as the 40-entry ones.
    /// </summary>
    public struct OCT_result
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] spl_oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] spl_maxoct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] spl_minoct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.R4)]
        public float[] spl_leqToct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] spl_dispoct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] spl_500moct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.R4)]
        public float[] spl_leqhalfoct;
    }

    /// <summary>
    /// Five 100-float and two 50-float arrays in this order, 600 floats or 2400 bytes.
    /// </summary>
    public struct SPL13_result
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.R4)]
        public float[] spl_13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.R4)]
        public float[] spl_max13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.R4)]
        public float[] spl_min13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.R4)]
        public float[] spl_leq13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.R4)]
        public float[] spl_leqhalf13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.R4)]
        public float[] spl_disp13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.R4)]
        public float[] spl_500m13oct;
    }

    /// <summary>
    /// Mixes byte, UInt16, string, nested-struct and array fields, so default packing inserts
    /// padding: tempname 5 bytes, Ts 4, filename 12 and six single bytes end at offset 27, so
    /// runlimit_delay moves to offset 28 after one padding byte. Reordering or resizing any field
    /// changes every offset after it.
    /// </summary>
    public struct Measure_TypeDef
    {
        /// <summary>
        /// ByValTStr reserves SizeConst characters inline including the terminating null, so with
        /// the default ANSI character set tempname takes 5 bytes and carries at most 4 characters;
        /// filename likewise takes 12 bytes for up to 11.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string tempname;
        public Ts_TimeTypeDef Ts;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string filename;
        public byte fileno;
        public byte sele_filename;
        public byte runmode;
        public byte rundelay;
        public byte runlimit;
        public byte runinterval;
        public UInt16 runlimit_delay;
        public RTCTime runrtc;
        public byte logcontext;
        public UInt16 logsample;
        /// <summary>
        /// Embeds two 7-byte RTCTime values inline, 14 bytes; power_time below embeds four, 28
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.Struct)]
        public RTCTime[] pause_time;
        public byte autopausemode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Rate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Threshold;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Criterion;
        public byte octupf0;
        public byte octdownf0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] stat_pam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public byte[] percent;
        public byte HP_fno;
        public byte LP_fno;
        public byte GPS_inv;
        public byte autoonmode;
        public byte autooffmode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
        public RTCTime[] power_time;
        public byte octswitch;
        public byte displaydelay;
        public byte displaylock;
        public byte MICtype;
        public byte blue_power;
        public byte blue_baud;
        public byte rs232_baud;
        public byte protocol;
        public byte user_addr;
        /// <summary>
        /// Address and port fields are raw byte arrays of 4 and 2 bytes; nothing here fixes the
        /// byte order of the port, so the code reading it decides that.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] DTU_IP_addr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] DTU_IP_port;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] WIFI_IP_addr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] WIFI_IP_port;
        public byte DTU_WDT;
        public byte WIFI_Ch;
        public byte sta1_mode;
        public byte measuredelay;
        public UInt16 limit_delay;
        public byte limit_pam;
        public byte limit_value_all;
        public byte limit_holdtime;
        /// <summary>
        /// Forty floats need 4-byte alignment, so padding may precede limit_value depending on how
        /// many bytes come before it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.R4)]
        public float[] limit_value;
        public byte posehold_time;
        public byte flags;
        /// <summary>
        /// Because limit_value gives the struct 4-byte alignment, trailing padding after this last
        /// field rounds the total size up to a multiple of 4.
        /// </summary>
        public byte Reserve;
    }

    /// <summary>
    /// Six 76-float and five 38-float arrays, 646 floats or 2584 bytes; each 38-entry array holds
    /// half as many values as the 76-entry ones.
    /// </summary>
    public struct LOW13_result
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] low_13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] low_max13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] low_min13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.R4)]
        public float[] low_leqT13octsum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.R4)]
        public float[] low_leqhalf13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.R4)]
        public float[] low_disp13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] vl_low13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] vl_lowmax13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76, ArraySubType = UnmanagedType.R4)]
        public float[] vl_lowmin13oct;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.R4)]
        public float[] vl_lowleqt13oct;

        /// <summary>
        /// Differs from vl_lowleqt13oct only in letter case, which C# treats as a separate field
        /// with its own 38 floats at this position.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.R4)]
        public float[] vl_lowleqT13oct;
    }

    /// <summary>
    /// Fifteen scalar floats, 60 bytes, followed by the 30-float OCT_Leqt array, 180 bytes in all.
    /// </summary>
    public struct Linst_vib_TypeDef
    {
        public float Peak_a;

        public float RMS_a;

        public float PP_a;

        public float Peak_v;

        public float RMS_v;

        public float PP_v;

        public float Peak_d;

        public float RMS_d;

        public float PP_d;

        public float awh;

        public float VLwh;

        public float VLa;

        public float VLwk;

        public float VLwm;

        public float VLwz;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Leqt;
    }

    /// <summary>
    /// Same fifteen scalars as Linst_vib_TypeDef, but OCT_Leqt holds 32 floats, so the struct is
    /// 188 bytes.
    /// </summary>
    public struct Linst_vib_TypeDefBy3301
    {
        public float Peak_a;

        public float RMS_a;

        public float PP_a;

        public float Peak_v;

        public float RMS_v;

        public float PP_v;

        public float Peak_d;

        public float RMS_d;

        public float PP_d;

        public float awh;

        public float VLwh;

        public float VLa;

        public float VLwk;

        public float VLwm;

        public float VLwz;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
        public float[] OCT_Leqt;
    }

    /// <summary>
    /// Holds only floats, so there is no padding: 812 bytes for ulspl plus four 188-byte
    /// Linst_vib_TypeDefBy3301 values gives 1564 bytes, with ulvibX at offset 812, ulvibY at 1000,
    /// ulvibZ at 1188 and ulvibT at 1376.
    /// </summary>
    public struct Result_Linst
    {
        public SLinst_TypeDefBy3301 ulspl;

        public Linst_vib_TypeDefBy3301 ulvibX;

        public Linst_vib_TypeDefBy3301 ulvibY;

        public Linst_vib_TypeDefBy3301 ulvibZ;

        public Linst_vib_TypeDefBy3301 ulvibT;
    }

    /// <summary>
    /// Seven single bytes with 1-byte alignment, so each RTCTime is exactly 7 bytes and arrays of
    /// them pack without gaps, RTC_Sec first.
    /// </summary>
    public struct RTCTime
    {
        public byte RTC_Sec;

        public byte RTC_Min;

        public byte RTC_Hour;

        public byte RTC_Mday;

        public byte RTC_Mon;

        public byte RTC_Year;

        public byte RTC_Wday;
    }

    /// <summary>
    /// Four bytes with no padding, so it adds exactly 4 bytes wherever it is nested, as in
    /// Measure_TypeDef.
    /// </summary>
    public struct Ts_TimeTypeDef
    {
        public byte Hours;

        public byte Minutes;

        public byte Seconds;

        public byte Tsno;
    }
}
