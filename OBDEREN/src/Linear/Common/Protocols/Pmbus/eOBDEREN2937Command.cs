namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// Implicit values run 0 through 35 in order, so every member up to FAULT_RESPONSE matches its
    /// address only while none is inserted.
    /// </summary>
    public enum eObderen2937Command
    {
        WRITE_PROTECTION_OBDEREN2937 = 0,
        SPECIAL_LOT_OBDEREN2937,
        ON_OFF_CONTROL_OBDEREN2937,
        V_RANGE_OBDEREN2937,
        V_THRESHOLD_1_OBDEREN2937,
        V_THRESHOLD_2_OBDEREN2937,
        V_THRESHOLD_3_OBDEREN2937,
        V_THRESHOLD_4_OBDEREN2937,
        V_THRESHOLD_5_OBDEREN2937,
        V_THRESHOLD_6_OBDEREN2937,
        TON_TIMERS_1_OBDEREN2937,
        TON_TIMERS_2_OBDEREN2937,
        TON_TIMERS_3_OBDEREN2937,
        TON_TIMERS_4_OBDEREN2937,
        TON_TIMERS_5_OBDEREN2937,
        TON_TIMERS_6_OBDEREN2937,
        TOFF_TIMERS_1_OBDEREN2937,
        TOFF_TIMERS_2_OBDEREN2937,
        TOFF_TIMERS_3_OBDEREN2937,
        TOFF_TIMERS_4_OBDEREN2937,
        TOFF_TIMERS_5_OBDEREN2937,
        TOFF_TIMERS_6_OBDEREN2937,
        SEQ_UP_POSITION_1_OBDEREN2937,
        SEQ_UP_POSITION_2_OBDEREN2937,
        SEQ_UP_POSITION_3_OBDEREN2937,
        SEQ_UP_POSITION_4_OBDEREN2937,
        SEQ_UP_POSITION_5_OBDEREN2937,
        SEQ_UP_POSITION_6_OBDEREN2937,
        SEQ_DOWN_POSITION_1_OBDEREN2937,
        SEQ_DOWN_POSITION_2_OBDEREN2937,
        SEQ_DOWN_POSITION_3_OBDEREN2937,
        SEQ_DOWN_POSITION_4_OBDEREN2937,
        SEQ_DOWN_POSITION_5_OBDEREN2937,
        SEQ_DOWN_POSITION_6_OBDEREN2937,
        RSTB_CONFIG_OBDEREN2937,
        FAULT_RESPONSE_OBDEREN2937,
        /// <summary>
        /// Explicitly 35, the same value FAULT_RESPONSE reaches implicitly, so the two members
        /// share one number and converting 35 back to a name cannot tell them apart.
        /// </summary>
        STATUS_FAULT_RESPONSE_OBDEREN2937 = 35,
        /// <summary>
        /// Jumps past 36 and 37; later values are all explicit.
        /// </summary>
        MONITOR_STATUS_HISTORY_OBDEREN2937 = 38,
        CLEAR_ALERTB = 40,
        STATUS_INFORMATION_OBDEREN2937 = 41,
        BREAK_POINT_OBDEREN2937 = 42,
        SEQ_POSITION_COUNT_OBDEREN2937 = 43,
        STORE_USER_ALL_OBDEREN2937 = 44,
        RESTORE_USER_ALL_OBDEREN2937 = 45,
        CLEAR_OBDEREN2937 = 46,
        MONITOR_BACKUP_OBDEREN2937 = 47,
        MONITOR_STATUS_OBDEREN2937 = 48,
        DEVICE_ID_OBDEREN2937 = 49
    }
}
