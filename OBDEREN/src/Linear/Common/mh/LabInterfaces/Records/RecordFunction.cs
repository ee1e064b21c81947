namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// Record type codes by the name of the record class that holds them.
    /// </summary>
    public enum RecordFunction : ushort
    {
        RecordPMBusWriteByte = RecordHeader.RECORD_TYPE_PMBUS_WRITE_BYTE,
        RecordPMBusWriteWord = RecordHeader.RECORD_TYPE_PMBUS_WRITE_WORD,
        RecordPMBusWriteBlock = RecordHeader.RECORD_TYPE_PMBUS_WRITE_BLOCK,
        RecordPMBusReadByteExpected = RecordHeader.RECORD_TYPE_PMBUS_READ_BYTE_EXPECT,
        RecordPMBusReadWordExpected = RecordHeader.RECORD_TYPE_PMBUS_READ_WORD_EXPECT,
        RecordPMBusReadBlockExpected = RecordHeader.RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT,
        RecordDeviceAddress = RecordHeader.RECORD_TYPE_DEVICE_ADDRESS,
        RecordPackingCode = RecordHeader.RECORD_TYPE_PACKING_CODE,
        RecordNvmData = RecordHeader.RECORD_TYPE_NVM_DATA,
        RecordPMBusReadByteLoopMask = RecordHeader.RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK,
        RecordPMBusReadWordLoopMask = RecordHeader.RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK,
        RecordPMBusPollUntilACK = RecordHeader.RECORD_TYPE_PMBUS_POLL_UNTIL_ACK,
        RecordDelay = RecordHeader.RECORD_TYPE_DELAY_MS,
        RecordPMBusSendByte = RecordHeader.RECORD_TYPE_PMBUS_SEND_BYTE,
        RecordPMBusWriteByteNoPEC = RecordHeader.RECORD_TYPE_PMBUS_WRITE_BYTE_NOPEC,
        RecordPMBusWriteWordNoPEC = RecordHeader.RECORD_TYPE_PMBUS_WRITE_WORD_NOPEC,
        RecordPMBusWriteBlockNoPEC = RecordHeader.RECORD_TYPE_PMBUS_WRITE_BLOCK_NOPEC,
        RecordPMBusReadByteExpectedNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_BYTE_EXPECT_NOPEC,
        RecordPMBusReadWordExpectedNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_WORD_EXPECT_NOPEC,
        RecordPMBusReadBlockExpectedNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT_NOPEC,
        RecordPMBusReadByteLoopMaskNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK_NOPEC,
        RecordPMBusReadWordLoopMaskNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK_NOPEC,
        RecordPMBusSendByteNoPEC = RecordHeader.RECORD_TYPE_PMBUS_SEND_BYTE_NOPEC,
        RecordEvent = RecordHeader.RECORD_TYPE_EVENT,
        RecordPMBusReadByteExpectedMaskNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_BYTE_EXPECTED_MASK_NOPEC,
        RecordPMBusReadWordExpectedMaskNoPEC = RecordHeader.RECORD_TYPE_PMBUS_READ_WORD_EXPECTED_MASK_NOPEC,
        RecordVariableMetaData = RecordHeader.RECORD_TYPE_VARIABLE_META_DATA,
        RecordPMBusWriteEEData = RecordHeader.RECORD_TYPE_PMBUS_WRITE_EE_DATA,
        RecordPMBusReadAndVerifyEEData = RecordHeader.RECORD_TYPE_PMBUS_READ_AND_VERIFY_EE_DATA,
        RecordPMBusModifyByte = RecordHeader.RECORD_TYPE_PMBUS_MODIFY_BYTE,
        RecordPMBusModifyWord = RecordHeader.RECORD_TYPE_PMBUS_MODIFY_WORD
    }
}
