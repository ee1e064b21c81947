/*
 * Describes one packing variant of a register table. The constructor passes three fixed values to
 * Ltcg1NvmPackingBase, SiliconRevision reports a constant label, and DataLoaded registers 204
 * named entries through the inherited AddCommand1. Each entry carries a position, a name and three
 * integers, and some carry a sixth argument that is either a single int or an int array.
 * DataLoaded is an override, so the base class decides when the entries are registered; nothing in
 * this class calls it.
 */
#region Using Directives

using System.Windows.Forms;

using LorveRia.Plugin;
using Linear.ixteno.belvatec.common;
using Linear.ixteno.fenvanix.common;

#endregion

namespace Linear.ixteno.fenvanix.common.Implementations
{         
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly, as its constructor is.
    /// </summary>
    class PackingCode_0x0400 : Ltcg1NvmPackingBase
    {
        /// <summary>
        /// Passes 2, 204 and 6 to the base constructor. The middle value equals the number of
        /// AddCommand1 calls in DataLoaded, which run from index 0 through 203, so the two stay in
        /// step only while every entry added or removed there is matched by a change here.
        /// </summary>
        internal PackingCode_0x0400()
            : base(2, 204, 6)
        {

        }
        
#region ParsedRegMemberFunctions
 

/// <summary>
/// Returns a string literal, so every instance reports the same revision whatever data has been
/// loaded.
/// </summary>
public override string SiliconRevision { get { return "Rev D" ;  } }
 
#endregion ParsedRegMemberFunctions
         
#region AdditionalRegInfo

/// <summary>
/// Registers the whole table in one straight pass with no branches. A second call would repeat all
/// 204 AddCommand1 calls, and how repeated positions or names are treated is left to AddCommand1.
/// </summary>
public override void DataLoaded()
{
// The first argument rises by exactly one from 0, giving a dense position. The third rises
// strictly but skips values: entries 0 to 3 use 0 to 3, then entry 4 jumps to 16. Keep both orders
// when inserting rows.
AddCommand1(0, "MFR_8D_MFR_VOUT_SCALE_LOOP", 0, 9472, 13);
AddCommand1(1, "MFR_8D_MFR_VIN_SCALE_MON", 1, 9728, 45);
AddCommand1(2, "MFR_8D_MFR_VIN_SCALE_LOOP", 2, 9729, 45);
AddCommand1(3, "MFR_8D_MFR_IIN_SCALE_CAL", 3, 8449, 4);
AddCommand1(4, "MFR_8D_MFR_TEMPERATURE_SCALE_LOOP", 16, 9986, 13);
AddCommand1(5, "MFR_8D_MFR_IIN_OFFSET_CAL", 21, 8451, 4);
AddCommand1(6, "MFR_8D_MFR_IOUT_OFFSET_LOOP", 22, 8452, 4);
AddCommand1(7, "MFR_8D_MFR_VOUT_PEAK", 25, 9477, 9);
AddCommand1(8, "MFR_8D_MFR_CLOCK_CONFIG", 32, 38400, 41);
AddCommand1(9, "MFR_8D_MFR_IIN_CAL_GAIN_TC", 33, 6657, 46);
AddCommand1(10, "MFR_8D_MFR_IOUT_CAL_GAIN_TC", 36, 6659, 46);
AddCommand1(11, "MFR_8D_MFR_IOUT_CAL_GAIN_TAU_INV", 37, 6661, 46);
AddCommand1(12, "MFR_8D_MFR_TEMPERATURE_1_GAIN", 38, 6663, 46);
AddCommand1(13, "MFR_8D_MFR_TEMPERATURE_2_GAIN", 39, 6665, 46);
AddCommand1(14, "MFR_8D_MFR_IOUT_CAL_GAIN_OFFSET", 51, 6912, 14);
AddCommand1(15, "MFR_8D_MFR_DTCYAJUST", 53, 6914, 14);
AddCommand1(16, "MFR_8D_MFR_DTCYAJUST_GAIN", 54, 6916, 14);
AddCommand1(17, "MFR_8D_MFR_VOUT_MA_RESISTIVE_GAIN", 56, 6667, 46);
AddCommand1(18, "MFR_8D_MFR_COMP", 64, 6669, 46);
AddCommand1(19, "MFR_8D_MFR_RESET_HOLD", 65, 9730, 45);
AddCommand1(20, "MFR_8D_MFR_COMP2", 66, 6671, 46);
AddCommand1(21, "MFR_8D_MFR_P_GAIN_VOUT", 67, 6673, 46);
AddCommand1(22, "MFR_8D_MFR_P_GAIN_IOUT", 68, 6675, 46);
AddCommand1(23, "MFR_8D_MFR_PWM_CONFIG", 69, 9731, 45);
AddCommand1(24, "MFR_8D_MFR_IOUT_CAL_GAIN_TAU_INV_TC", 70, 6677, 46);
AddCommand1(25, "MFR_8D_MFR_DAC", 71, 9732, 45);
AddCommand1(26, "MFR_8D_MFR_N_TAU_INV_IOUT", 74, 6679, 46);
AddCommand1(27, "MFR_8D_MFR_D_TAU_INV_IOUT", 79, 6681, 46);
// From here through entry 69 the third argument climbs in small steps (80, 81, 83, 84 and so on).
// The gaps, such as 82 here, are simply never used in this table.
AddCommand1(28, "MFR_8D_MFR_OT_FAULT_LIMIT", 80, 9733, 45);
AddCommand1(29, "MFR_8D_MFR_PEAK_ILIM_THRESH", 81, 6683, 46);
AddCommand1(30, "MFR_8D_MFR_CURRENT_LIMIT_THRESHOLDS", 83, 6685, 46);
AddCommand1(31, "MFR_8D_MFR_PWM_MODE_LDO", 84, 9734, 45);
AddCommand1(32, "MFR_8D_MFR_TON_DELAY_COEFF", 85, 6918, 14);
AddCommand1(33, "MFR_8D_MFR_LOW_ISENSE_FAULT", 86, 9735, 45);
AddCommand1(34, "MFR_8D_MFR_TON_RISE_COEFF", 88, 6920, 14);
AddCommand1(35, "MFR_8D_MFR_TON_RISE_COMP", 93, 6922, 14);
AddCommand1(36, "MFR_8D_MFR_COMP_EXT", 94, 6687, 46);
AddCommand1(37, "MFR_8D_MFR_FILTER", 95, 6689, 46);
AddCommand1(38, "MFR_8D_MFR_FILTER_OFS", 96, 6691, 46);
AddCommand1(39, "MFR_8D_MFR_PADS", 97, 6693, 46);
AddCommand1(40, "MFR_8D_MFR_SSFM", 98, 6695, 46);
AddCommand1(41, "MFR_8D_MFR_SSFM_RATE", 99, 9736, 45);
AddCommand1(42, "MFR_8D_MFR_IOUT_CAL_GAIN_CONFIG", 100, 6697, 46);
AddCommand1(43, "MFR_8D_MFR_IOUT_CAL_GAIN_N", 101, 6699, 46);
AddCommand1(44, "MFR_8D_MFR_IOUT_CAL_GAIN_D", 102, 6701, 46);
AddCommand1(45, "MFR_8D_MFR_RESET", 120, 9225, 45);
AddCommand1(46, "MFR_8D_MFR_CHAN_CONFIG", 121, 10250, 46);
AddCommand1(47, "MFR_8D_MFR_CONFIG_ALL", 122, 9228, 45);
AddCommand1(48, "MFR_8D_MFR_EE_UNLOCK", 123, 9229, 45);
AddCommand1(49, "MFR_8D_MFR_EE_LOCK_KEY", 124, 9478, 13);
AddCommand1(50, "MFR_8D_MFR_FAULT_RESP", 125, 9230, 45);
AddCommand1(51, "MFR_8D_MFR_EE_USER_ERASE_KEY", 126, 9479, 13);
AddCommand1(52, "MFR_8D_MFR_MAX_TEMP_2", 128, 9231, 45);
AddCommand1(53, "MFR_8D_MFR_RETRY_DELAY", 136, 6412, 10);
AddCommand1(54, "MFR_8D_MFR_RESTART_DELAY", 137, 6414, 10);
AddCommand1(55, "MFR_8D_MFR_RETRY_COUNT", 139, 6191, 42);
AddCommand1(56, "MFR_8D_MFR_PWRGD_EN", 140, 6193, 42);
AddCommand1(57, "MFR_8D_MFR_SEQ_PARAM", 141, 6195, 42);
AddCommand1(58, "MFR_8D_MFR_TIMED_FAULT_ACTION", 142, 6416, 10);
AddCommand1(59, "MFR_8D_MFR_COMMON", 148, 6197, 42);
AddCommand1(60, "MFR_8D_MFR_MISC_CONFIG", 149, 10504, 10);
AddCommand1(61, "MFR_8D_MFR_CHAN_CONFIG_48V", 150, 6199, 42);
AddCommand1(62, "MFR_8D_MFR_FAULTB_PROP", 152, 38674, 9);
// Entries 63 to 68 are the first to pass a sixth integer (3, 7, 5, 3, 6, 9). In this table every
// call whose fifth argument is 11 also supplies such a value, including entries 103 and 118.
AddCommand1(63, "MFR_8D_MFR_FAULT_SHARE_DLY_0", 153, 7443, 11, 3);
AddCommand1(64, "MFR_8D_MFR_FAULT_SHARE_DLY_1", 154, 7447, 11, 7);
AddCommand1(65, "MFR_8D_MFR_FAULT_SHARE_DLY_2", 155, 40735, 11, 5);
AddCommand1(66, "MFR_8D_MFR_FAULT_SHARE_DLY_0_TRM", 156, 40741, 11, 3);
AddCommand1(67, "MFR_8D_MFR_FAULT_SHARE_DLY_1_TRM", 157, 40745, 11, 6);
AddCommand1(68, "MFR_8D_MFR_FAULT_SHARE_DLY_2_TRM", 158, 40752, 11, 9);
AddCommand1(69, "MFR_8D_MFR_FAULT_RETRY_SHARE_DLY", 165, 6201, 42);
// From entry 70 on, names lose the MFR_8D_ prefix used by entries 0 through 69. Several short
// names echo a prefixed one, such as VOUT_SCALE_LOOP beside MFR_8D_MFR_VOUT_SCALE_LOOP, but the
// two forms are different strings.
AddCommand1(70, "TON_DELAY", 176, 6970, 14);
AddCommand1(71, "TON_RISE", 177, 6715, 46);
AddCommand1(72, "TOFF_DELAY", 178, 6972, 14);
AddCommand1(73, "TOFF_FALL", 179, 6717, 46);
AddCommand1(74, "TOFF_MAX_WARN_LIMIT", 180, 6974, 14);
AddCommand1(75, "IOUT_CAL_OFFSET", 185, 6719, 46);
AddCommand1(76, "OT_WARN_LIMIT", 186, 6721, 46);
AddCommand1(77, "CLEAR_FAULTS", 188, 10256, 42);
AddCommand1(78, "PHASE", 189, 9482, 13);
AddCommand1(79, "PAGE", 190, 9483, 13);
AddCommand1(80, "WRITE_PROTECT", 191, 10508, 14);
AddCommand1(81, "STORE_USER_ALL", 208, 9746, 45);
AddCommand1(82, "RESTORE_USER_ALL", 209, 9998, 13);
AddCommand1(83, "VOUT_MODE", 210, 10771, 46);
AddCommand1(84, "VOUT_COMMAND", 211, 6211, 46);
AddCommand1(85, "VOUT_MAX", 212, 5701, 45);
AddCommand1(86, "VOUT_MARGIN_HIGH", 213, 9749, 45);
AddCommand1(87, "VOUT_MARGIN_LOW", 214, 9487, 9);
AddCommand1(88, "VOUT_TRANSITION_RATE", 215, 6214, 42);
AddCommand1(89, "VOUT_DROOP", 216, 9750, 45);
AddCommand1(90, "VOUT_SCALE_LOOP", 217, 10263, 42);
AddCommand1(91, "VOUT_MA_RESISTIVE_GAIN", 219, 6728, 46);
AddCommand1(92, "VOUT_MA_RESIST_TIME_CONSTANT_INV", 220, 6730, 46);
AddCommand1(93, "VIN_ON", 221, 6220, 42);
AddCommand1(94, "VIN_OFF", 222, 6464, 10);
AddCommand1(95, "VIN_OV_FAULT_LIMIT", 223, 6222, 42);
AddCommand1(96, "VIN_OV_FAULT_RESPONSE", 226, 10265, 46);
AddCommand1(97, "VIN_SCALE_MONITOR", 227, 8464, 4);
AddCommand1(98, "VIN_SCALE_LOOP", 229, 10513, 10);
AddCommand1(99, "VIN_MIN", 230, 5954, 13);
AddCommand1(100, "VIN_AVG_LOOP", 231, 6467, 10);
AddCommand1(101, "VIN_MAX", 233, 6736, 46);
AddCommand1(102, "IIN_OFFSET", 234, 8467, 4);
// Fifth argument 11 again comes with a sixth value, here 5.
AddCommand1(103, "IIN_CAL_GAIN", 235, 11540, 11, 5);
AddCommand1(104, "IIN_PEAK", 236, 8474, 4);
AddCommand1(105, "IOUT_CAL_GAIN", 237, 6226, 42);
// The only call with 75 as its fifth argument. Its sixth value, 147, is the one extra argument
// above single digits; the others are 3 to 9.
AddCommand1(106, "IOUT_CAL_GAIN_THETA", 238, 11547, 75, 147);
AddCommand1(107, "IOUT_OC_FAULT_LIMIT", 239, 9647, 9);
AddCommand1(108, "IOUT_AVG_OC_FAULT_LIMIT", 240, 8624, 4);
AddCommand1(109, "IOUT_OC_LV_FAULT_LIMIT", 241, 5445, 13);
AddCommand1(110, "IOUT_UC_FAULT_LIMIT", 242, 5446, 13);
AddCommand1(111, "IOUT_MAX", 243, 9649, 9);
AddCommand1(112, "IOUT_AVG_LOOP", 244, 6471, 10);
AddCommand1(113, "IOUT_MIN", 245, 5961, 13);
AddCommand1(114, "IOUT_PEAK", 246, 6740, 46);
AddCommand1(115, "TON_RISE_LIMIT", 248, 6742, 46);
AddCommand1(116, "TON_MAX_FAULT_LIMIT", 249, 6744, 46);
AddCommand1(117, "TON_MAX_FAULT_RESPONSE", 250, 9755, 45);
AddCommand1(118, "TEMPERATURE_SCALE_LOOP", 251, 7498, 11, 6);
AddCommand1(119, "OT_FAULT_LIMIT", 252, 10674, 10);
// The only entry whose fifth argument is 132, and it passes no sixth value.
AddCommand1(120, "OT_FAULT_RESPONSE", 253, 8628, 132);
// From this entry the third argument passes 255 and keeps rising past it, reaching 343 by the end.
// It therefore needs more than one byte to hold.
AddCommand1(121, "STATUS_VOUT", 256, 9653, 13);
// In this table, fifth argument 15 always comes with a sixth int: 4 here and at entries 142 and
// 154, and 5 at entry 173.
AddCommand1(122, "STATUS_IOUT", 257, 11702, 15, 4);
AddCommand1(123, "STATUS_INPUT", 258, 9659, 13);
AddCommand1(124, "STATUS_TEMPERATURE", 259, 9660, 9);
AddCommand1(125, "STATUS_CML", 260, 10685, 14);
AddCommand1(126, "STATUS_OTHER", 261, 10687, 10);
AddCommand1(127, "STATUS_MFR_SPECIFIC", 262, 9665, 13);
AddCommand1(128, "STATUS_FANS_1_2", 263, 9666, 13);
AddCommand1(129, "STATUS_GPIO", 264, 9244, 45);
AddCommand1(130, "STATUS_LDO", 265, 9667, 13);
AddCommand1(131, "STATUS_IMON_ADC", 266, 9668, 13);
AddCommand1(132, "STATUS_WORD_LOW", 267, 9669, 9);
AddCommand1(133, "STATUS_WORD_HIGH", 268, 9670, 13);
AddCommand1(134, "IOUT_CAL_OFFSET_SRC", 270, 10269, 46);
AddCommand1(135, "STATUS_WARN_LIMIT", 271, 9247, 45);
AddCommand1(136, "MFR_ALERT1_MASK", 272, 9248, 45);
AddCommand1(137, "MFR_ALERT2_MASK", 273, 9249, 45);
AddCommand1(138, "MFR_PADS", 274, 9250, 45);
AddCommand1(139, "MFR_COMPARE", 275, 9671, 13);
AddCommand1(140, "MFR_COMPARE_VALUE", 276, 9672, 13);
AddCommand1(141, "MFR_SEQUENCE_TIMING", 277, 10697, 14);
AddCommand1(142, "READ_VIN", 278, 8017, 15, 4);
AddCommand1(143, "READ_VOUT", 279, 6998, 14);
AddCommand1(144, "READ_IOUT", 280, 7000, 14);
// Entries 145, 146 and 160 are the only calls that pass an int array, each holding {4,4}, and all
// three use 47 as the fifth argument. Each call builds its own new array.
AddCommand1(145, "READ_TEMPERATURE_1", 281, 7770, 47, new int[]{4,4});
AddCommand1(146, "READ_TEMPERATURE_2", 282, 7775, 47, new int[]{4,4});
AddCommand1(147, "READ_POUT", 283, 6756, 46);
AddCommand1(148, "PMBUS_REVISION", 284, 5734, 45);
AddCommand1(149, "MFR_VOUT_PEAK", 285, 5735, 45);
AddCommand1(150, "MFR_VIN_PEAK", 286, 5736, 45);
AddCommand1(151, "MFR_TEMPERATURE_2_PEAK", 287, 5737, 45);
AddCommand1(152, "MFR_PIN_PEAK", 288, 5738, 45);
AddCommand1(153, "MFR_MODE", 289, 5739, 45);
AddCommand1(154, "READ_VOUT_MIN", 290, 8026, 15, 4);
AddCommand1(155, "MFR_READ_VIN_MIN", 291, 7007, 14);
AddCommand1(156, "MFR_VREADY_DELAY_TIMER", 292, 9251, 45);
AddCommand1(157, "MFR_RETRY_COUNT", 293, 9675, 13);
AddCommand1(158, "MFR_CONFIG", 294, 9252, 45);
AddCommand1(159, "MFR_COMMON", 295, 10277, 46);
// Third of the array-passing entries. It has the same {4,4} contents and fifth argument 47 as
// entries 145 and 146.
AddCommand1(160, "MFR_COMPARE_USER_ALL", 296, 11303, 47, new int[]{4,4});
AddCommand1(161, "MFR_COMPARE_USER_CFG", 297, 7009, 14);
AddCommand1(162, "MFR_COMPARE_USER_CFG_TRIM_BITS", 298, 9260, 45);
AddCommand1(163, "MFR_READ_IOUT_MAX", 299, 9261, 45);
AddCommand1(164, "MFR_RETRY_DELAY", 300, 9676, 13);
AddCommand1(165, "MFR_RESTART_DELAY", 301, 9677, 13);
AddCommand1(166, "MFR_VOUT_MIN", 302, 9678, 13);
AddCommand1(167, "MFR_VOUT_MAX", 303, 9679, 13);
AddCommand1(168, "MFR_IOUT_MIN", 304, 9680, 13);
AddCommand1(169, "MFR_IOUT_MAX", 305, 9681, 13);
AddCommand1(170, "MFR_TEMPERATURE_1_MIN", 306, 9682, 13);
AddCommand1(171, "MFR_TEMPERATURE_1_MAX", 307, 9683, 13);
AddCommand1(172, "MFR_READ_POUT_MAX", 308, 9684, 13);
// Fifth argument 15 with sixth value 5, the last such pairing in the table.
AddCommand1(173, "STATUS_MFR_SPECIFIC_WARN_LIMIT", 309, 12245, 15, 5);
AddCommand1(174, "MFR_TIMED_FAULT_ACTION", 310, 9691, 13);
AddCommand1(175, "MFR_FAULTB1_MASK", 311, 9692, 13);
AddCommand1(176, "MFR_SSFM_CONFIG", 312, 9693, 9);
AddCommand1(177, "MFR_CONFIG2", 313, 6252, 46);
AddCommand1(178, "MFR_RETRY_SHARE_DELAY", 314, 9694, 13);
AddCommand1(179, "MFR_CONFIG3", 315, 9695, 13);
AddCommand1(180, "MFR_ADC_CONTROL", 316, 5987, 13);
AddCommand1(181, "MFR_CHAN_CONFIG", 320, 10720, 14);
AddCommand1(182, "MFR_CONFIG_ALL", 321, 10722, 14);
AddCommand1(183, "MFR_FAULT_RESPONSE", 322, 10724, 14);
AddCommand1(184, "MFR_FAULT_PROP", 323, 10726, 14);
AddCommand1(185, "MFR_IOUT_CAL_GAIN_TC", 325, 10286, 46);
AddCommand1(186, "MFR_VOUT_LOOP", 326, 10288, 46);
AddCommand1(187, "MFR_VOUT_DROOP", 327, 10290, 46);
AddCommand1(188, "MFR_VOUT_SCALE_MONITOR", 328, 10292, 46);
AddCommand1(189, "MFR_TON_MAX_FAULT_RESPONSE", 329, 10294, 46);
AddCommand1(190, "MFR_IIN_OFFSET", 330, 9272, 45);
AddCommand1(191, "MFR_IOUT_PEAK", 331, 9704, 13);
AddCommand1(192, "MFR_VMON_PEAK", 332, 9705, 13);
AddCommand1(193, "MFR_TEMPERATURE_1_PEAK", 333, 9273, 45);
AddCommand1(194, "MFR_TON_LAST", 334, 9706, 13);
// The only call in the table that uses 12 as its fifth argument.
AddCommand1(195, "MFR_READ_IIN", 335, 8683, 12);
AddCommand1(196, "MFR_IIN_PEAK", 336, 9708, 9);
AddCommand1(197, "MFR_PIN_MIN", 337, 9709, 13);
AddCommand1(198, "MFR_TOFF_DELAY", 338, 9274, 45);
AddCommand1(199, "MFR_TOFF_FALL", 339, 9275, 45);
AddCommand1(200, "MFR_TOFF_MAX_WARN_LIMIT", 340, 9276, 45);
AddCommand1(201, "MFR_CNTL_LDO_REGULATORS_RAIL_DELAY", 341, 9710, 13);
AddCommand1(202, "MFR_TON_DELAY_MASK", 342, 9711, 13);
// The final entry. Index 203 makes the count 204, matching the constructor's middle argument, and
// its third argument, 343, is the largest in the table.
AddCommand1(203, "MFR_TEMPERATURE_2_PEAK_MIN", 343, 9712, 13);
}
#endregion
        
        
}

}
