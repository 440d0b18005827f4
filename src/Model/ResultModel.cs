/*
 * Carries one result as an EventArgs payload, so it can be handed to event handlers along with a
 * sender. It only holds data: there is no constructor and no logic. Every list and string
 * therefore starts as null, every flag as false and the one integer as zero until whoever fills it
 * assigns values. Readings are kept as strings, so no number parsing, rounding or unit handling
 * happens in this type; that is left to the code that sets and reads them. Results can nest
 * through listResultModel, so one instance may stand for a whole tree.
 */
using System;
using System.Collections.Generic;

namespace BriraZo.Model
{
    public class ResultModel : EventArgs
    {
        /// <summary>
        /// Single bytes, kept apart from listByteArray, which holds whole byte arrays as separate
        /// entries; either may be null, so check before use.
        /// </summary>
        public List<byte> listByte { get; set; }

        public List<byte[]> listByteArray { get; set; }

        public List<string> listAllDayField { get; set; }

        /// <summary>
        /// One inner list of doubles per entry. Inner lists may differ in length, and nothing here
        /// ties their count or order to listTimeCourseField, so any match by index depends on how
        /// both are filled.
        /// </summary>
        public List<List<double>> listTimeCourseValue { get; set; }

        public List<string> listTimeCourseField { get; set; }

        public List<string> listOperation { get; set; }

        /// <summary>
        /// Each dictionary maps string keys to string values, so a key appears at most once per
        /// dictionary, while the same key can repeat across entries of the list.
        /// </summary>
        public List<Dictionary<string, string>> listDic { get; set; }

        /// <summary>
        /// Child results of the same type, which lets a result hold further results to any depth;
        /// code walking it recursively must expect null lists at every level.
        /// </summary>
        public List<ResultModel> listResultModel { get; set; }

        /// <summary>
        /// Like the other flags below, false by default because no constructor sets it.
        /// </summary>
        public bool NoEnd { get; set; }

        public string Content { get; set; }

        public bool ShowData { get; set; }

        public bool SendCommandEnd { get; set; }

        public bool SendCommand { get; set; }

        /// <summary>
        /// Left null unless set, independently of the SendCommand and SendCommandEnd flags; nothing
        /// in this type keeps the three consistent.
        /// </summary>
        public string SendCommandCode { get; set; }

        public bool PackageEndFlag { get; set; }

        public List<string> listCombinationField { get; set; }

        public string DeviceType { get; set; }

        /// <summary>
        /// The only integer here; it starts at zero and is not tied to the length of any list in
        /// this type.
        /// </summary>
        public int HZCount { get; set; }

        public List<string> listTreeType { get; set; }

        /// <summary>
        /// Stays false unless set, so an instance that nobody updates reports false here.
        /// </summary>
        public bool successStatus { get; set; }

        public string Name { get; set; }

        public string Model { get; set; }

        public string Run { get; set; }

        public string Stop { get; set; }

        public string RunMdoel { get; set; }

        public string Serial { get; set; }

        public string OverloadTime { get; set; }

        public string Calibrate { get; set; }

        /// <summary>
        /// The readings from here down are plain strings, each independent of the others and null
        /// until assigned; whatever text is stored, including empty text, is returned as is.
        /// </summary>
        public string A_peak { get; set; }

        public string A_rms { get; set; }

        public string A_PP { get; set; }

        public string V_peak { get; set; }

        public string V_rms { get; set; }

        public string V_PP { get; set; }

        public string S_peak { get; set; }

        public string S_rms { get; set; }

        public string S_PP { get; set; }

        public string D_peak { get; set; }

        public string D_rms { get; set; }

        public string D_PP { get; set; }

        public string Awh4h { get; set; }

        public string VLwhT { get; set; }

        public string VLaT { get; set; }

        public string A_max { get; set; }

        public string V_max { get; set; }

        public string D_max { get; set; }

        public string VLwh_max { get; set; }

        public string VLa_max { get; set; }

        public string A_min { get; set; }

        public string V_min { get; set; }

        public string D_min { get; set; }

        public string VLwh_min { get; set; }

        public string VLa_min { get; set; }

        public string LpeakdBZ { get; set; }

        public string LpeakdBC { get; set; }

        public string LpeakdBA { get; set; }

        public string LZeqT { get; set; }

        public string LCeqT { get; set; }

        public string LAeqT { get; set; }

        public string LZFmax { get; set; }

        public string LCFmax { get; set; }

        public string LAFmax { get; set; }

        public string LZSmax { get; set; }

        public string LCSmax { get; set; }

        public string LASmax { get; set; }

        public string LZImax { get; set; }

        public string LCImax { get; set; }

        public string LAImax { get; set; }

        public string LZFmin { get; set; }

        public string LCFmin { get; set; }

        public string LAFmin { get; set; }

        public string LZSmin { get; set; }

        public string LCSmin { get; set; }

        public string LASmin { get; set; }

        public string LZImin { get; set; }

        public string LCImin { get; set; }

        public string LAImin { get; set; }

        public string SELdBZ { get; set; }

        public string SELdBC { get; set; }

        public string SELdBA { get; set; }

        /// <summary>
        /// The properties ending in _0 and _1 come in pairs sharing a stem; the type keeps no link
        /// between the two values of a pair, so each must be set on its own.
        /// </summary>
        public string Epa2h_0 { get; set; }

        public string Epa2h_1 { get; set; }

        public string Lex8h_0 { get; set; }

        public string Lex8h_1 { get; set; }

        public string Criterion_0 { get; set; }

        public string Criterion_1 { get; set; }

        public string Threshold_0 { get; set; }

        public string Threshold_1 { get; set; }

        public string Exchange_0 { get; set; }

        public string Exchange_1 { get; set; }

        public string LAVG_0 { get; set; }

        public string LAVG_1 { get; set; }

        public string TWA_0 { get; set; }

        public string TWA_1 { get; set; }

        public string DOSE_0 { get; set; }

        public string DOSE_1 { get; set; }

        /// <summary>
        /// LEX8h_0 and Lex8h_0 above differ only in letter case, which C# treats as two separate
        /// properties holding separate values, so setting one leaves the other unchanged.
        /// </summary>
        public string LEX8h_0 { get; set; }

        public string LEX8h_1 { get; set; }

        public string Kurtosis { get; set; }

        public string Weight_0 { get; set; }

        public string Weight_1 { get; set; }

        public string Respond_0 { get; set; }

        public string Respond_1 { get; set; }

        public string L05_0 { get; set; }

        public string L05_1 { get; set; }

        public string L10_0 { get; set; }

        public string L10_1 { get; set; }

        public string L50_0 { get; set; }

        public string L50_1 { get; set; }

        public string L90_0 { get; set; }

        public string L90_1 { get; set; }

        public string L95_0 { get; set; }

        public string L95_1 { get; set; }

        public string SD_0 { get; set; }

        public string SD_1 { get; set; }

        /// <summary>
        /// Five stems repeat with X, Y, Z and T endings from here to VLwhTT; each copy is a
        /// separate property, so adding a stem means adding it once per ending.
        /// </summary>
        public string ArmsTX { get; set; }

        public string VLaTX { get; set; }

        public string A_peakX { get; set; }

        public string Awh4hX { get; set; }

        public string VLwhTX { get; set; }

        public string ArmsTY { get; set; }

        public string VLaTY { get; set; }

        public string A_peakY { get; set; }

        public string Awh4hY { get; set; }

        public string VLwhTY { get; set; }

        public string ArmsTZ { get; set; }

        public string VLaTZ { get; set; }

        public string A_peakZ { get; set; }

        public string Awh4hZ { get; set; }

        public string VLwhTZ { get; set; }

        public string ArmsTT { get; set; }

        public string VLaTT { get; set; }

        public string A_peakT { get; set; }

        public string Awh4hT { get; set; }

        public string VLwhTT { get; set; }

        /// <summary>
        /// A run of string properties from Khz16 down to Hz4; none is required, so code reading the
        /// run should allow any of them to be null.
        /// </summary>
        public string Khz16 { get; set; }

        public string Khz12_5 { get; set; }

        public string Khz10 { get; set; }

        public string Khz8 { get; set; }

        public string Khz6_3 { get; set; }

        public string Khz5 { get; set; }

        public string Khz4 { get; set; }

        public string Khz3_15 { get; set; }

        public string Khz2_5 { get; set; }

        public string Khz2 { get; set; }

        public string Khz1_6 { get; set; }

        public string Khz1_25 { get; set; }

        public string Khz1 { get; set; }

        public string Hz800 { get; set; }

        public string Hz630 { get; set; }

        public string Hz500 { get; set; }

        public string Hz400 { get; set; }

        public string Hz315 { get; set; }

        public string Hz250 { get; set; }

        public string Hz200 { get; set; }

        public string Hz160 { get; set; }

        public string Hz125 { get; set; }

        public string Hz100 { get; set; }

        public string Hz80 { get; set; }

        public string Hz63 { get; set; }

        public string Hz50 { get; set; }

        public string Hz40 { get; set; }

        public string Hz31_5 { get; set; }

        public string Hz25 { get; set; }

        public string Hz20 { get; set; }

        public string Hz16 { get; set; }

        public string Hz12_5 { get; set; }

        public string Hz10 { get; set; }

        public string Hz8 { get; set; }

        public string Hz6_3 { get; set; }

        public string Hz5 { get; set; }

        public string Hz4 { get; set; }
    }
}
