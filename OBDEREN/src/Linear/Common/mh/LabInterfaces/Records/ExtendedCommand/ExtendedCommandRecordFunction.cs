namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    /// <summary>
    /// Type codes of the extended-command records (bit 15 set) by record class name.
    /// </summary>
    public enum ExtendedCommandRecordFunction : ushort
    {
        RecordPMBusWriteByteExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE,
        RecordPMBusWriteWordExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD,
        RecordPMBusWriteBlockExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK,
        RecordPMBusReadByteExpectedExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT,
        RecordPMBusReadWordExpectedExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT,
        RecordPMBusReadBlockExpectedExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT,
        RecordPMBusReadByteLoopMaskExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK,
        RecordPMBusReadWordLoopMaskExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK,
        RecordPMBusSendByteExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE,
        RecordPMBusWriteByteNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE_NOPEC,
        RecordPMBusWriteWordNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD_NOPEC,
        RecordPMBusWriteBlockNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK_NOPEC,
        RecordPMBusReadByteExpectedNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT_NOPEC,
        RecordPMBusReadWordExpectedNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT_NOPEC,
        RecordPMBusReadBlockExpectedNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT_NOPEC,
        RecordPMBusReadByteLoopMaskNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK_NOPEC,
        RecordPMBusReadWordLoopMaskNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK_NOPEC,
        RecordPMBusSendByteNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE_NOPEC,
        RecordPMBusReadByteExpectedMaskNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECTED_MASK_NOPEC,
        RecordPMBusReadWordExpectedMaskNoPECExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECTED_MASK_NOPEC,
        RecordPMBusModifyByteExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_MODIFY_BYTE,
        RecordPMBusModifyWordExtendedCommand = RecordHeader.RECORD_TYPE_PMBUS_EXTENDED_MODIFY_WORD
    }
}
