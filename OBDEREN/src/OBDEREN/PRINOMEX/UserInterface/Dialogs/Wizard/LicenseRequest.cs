/*
 * Holds the four contact details of a request, fixed at construction and exposed read-only, plus a
 * Result that LicenseRequestSender.SendRequest fills in. Result is null until SendRequest runs.
 * After it returns, Result is set and carries the composed mail message, which is null if building
 * the mail failed early.
 */
using Linear.Common.Utilities;
using System.Windows.Forms;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class LicenseRequest
    {
        private string _fromEmail;
        private string _firstName;
        private string _lastName;
        private string _company;
        private LicenseRequestResult _result;
        /// <summary>
        /// Stores the values as given, with no null or format checks; SendRequest copies them into
        /// the mail body and into the web-service call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseRequest(string fromEmail, string firstName, string lastName, string company)
        {
            _fromEmail = fromEmail;
            _firstName = firstName;
            _lastName = lastName;
            _company = company;
        }
        public string FromEmail
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _fromEmail;
            }
        }
        public string FirstName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _firstName;
            }
        }
        public string LastName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _lastName;
            }
        }
        public string Company
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _company;
            }
        }
        public LicenseRequestResult Result
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _result;
            }
            // SendRequest assigns this on every call, replacing any earlier result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _result = value;
            }
        }
    }
}
