/*
 * Two-bit [Flags] SYNC setting: bit 0 enables the SYNC output and bit 1 ignores the SYNC input, so
 * both set is 0x03. By the text, the input is ignored whenever the output is enabled.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    [Flags]
    public enum eLt7182SSyncConfig {
        [BooleanDescriptions("0x1 (Ignore SYNC clock input.  Always ignored if SYNC output enabled)",
                             "0x0 (respect SYNC clock input when SYNC output disabled)")]
        IgnoreSyncInput = (1 << 1),
        [BooleanDescriptions("0x1 (Enable SYNC output)",
                             "0x0 (Disable SYNC output)")]
        EnableSyncOutput = (1 << 0),
    }
} //Namespace
