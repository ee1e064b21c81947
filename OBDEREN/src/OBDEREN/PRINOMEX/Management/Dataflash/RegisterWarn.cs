/*
 * Carries one warning raised about a register write: its message, whether the write must be
 * aborted, whether something must be cleared first, and the chip it concerns, if any. All values
 * are set in the constructor and exposed read-only.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Management.Dataflash
{
    public class RegisterWarn : IRegisterWarn
    {
        private string _message;
        private bool _mustAbortWrite;
        private bool _clearRequiredBeforeWrite;
        private IChip _chip;

        public RegisterWarn( string message, bool mustAbortWrite, bool clearRequiredBeforeWrite, IChip chip)
        {
            _message = message;
            _mustAbortWrite = mustAbortWrite;
            _clearRequiredBeforeWrite = clearRequiredBeforeWrite;
            _chip = chip;
        }

        /// <summary>
        /// A warning about no chip in particular that needs no clearing before the write.
        /// </summary>
        public RegisterWarn(string message, bool mustAbortWrite)
            : this(message, mustAbortWrite, false, null)
        {
        }

        /// <summary>
        /// Null when the warning was made with the two-argument constructor.
        /// </summary>
        public IChip Chip
        {
            get { return _chip; }
        }

        public bool ClearRequiredBeforeWrite
        {
            get { return _clearRequiredBeforeWrite; }
        }

        public string Message
        {
            get { return _message; }
        }

        public bool MustAbortWrite
        {
            get { return _mustAbortWrite; }
        }
    }
}
