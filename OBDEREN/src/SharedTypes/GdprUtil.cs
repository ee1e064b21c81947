/*
 * Masks personal data in text bodies and field values. cleanBodyofPII splits a body into lines and
 * passes each to cleanLineOfPII. That method rewrites e-mail addresses through blankEmail, or, for
 * lines starting with a known field name, rebuilds the semicolon-separated line with its value
 * passed through cleanFieldValue. cleanFieldValue uses blankField for name and address fields and
 * blankDnsName for computer name and domain fields, and returns other values unchanged. Null or
 * empty inputs to the helpers come back as they are.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.IO;

namespace SharedTypes
{
    public class GdprUtil
    {
        /// <summary>
        /// Keeps the first character and turns the rest into 'x' at the same length, so 'Smith'
        /// becomes 'Sxxxx'. A one-character input becomes just 'x'.
        /// </summary>
        public static string blankField(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            char[] retValCA = new string('x', input.Length).ToCharArray();
            if (input.Length > 1)
            {
                retValCA[0] = input[0];
            }
            return new string(retValCA);
        }

        public static string blankEmail(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            MailAddress mAddress = new MailAddress(input);
            string uName = blankField(mAddress.User);
            string dnsName = mAddress.Host;

            return new MailAddress(string.Format("nobody@{0}", dnsName)).ToString();
        }

        public static string blankDnsName(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            string retVal = input;
            if (input.Contains("www."))
            {
                string[] strArray = input.Split(new Char[] { ':' });
                strArray[0] = blankField(strArray[0]);
                retVal = string.Join(".", strArray);
            }
            else if (input.Contains("."))
            {
                // Masks only the first label, so 'host.corp.local' becomes 'hxxx.corp.local'. A
                // name with no dot comes back unchanged.
                string[] strArray = input.Split(new Char[] { '.' });
                strArray[0] = blankField(strArray[0]);
                retVal = string.Join(".", strArray);
            }

            return retVal;
        }

        public static string cleanFieldValue(string fieldName, string fieldValue)
        {
            if ((fieldName == "companyaddr1") ||
                (fieldName == "companyaddr2") ||
                (fieldName == "firstname") ||
                (fieldName == "lastname"))
            {
                return blankField(fieldValue);
            }
            else if ((fieldName == "computer_name") ||
                (fieldName == "computerdomain"))
            {
                return blankDnsName(fieldValue);
            }
            else
            {
                return fieldValue;
            }
        }

        public static string cleanLineOfPII(string line)
        {

            string retval = line;
            // A line containing '@' takes only the e-mail branch, so a field line that also holds
            // an address keeps its field value unmasked.
            if (line.Contains("@"))
            {
                // replace all emails
                var emailRegex = new Regex(@"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)",
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);

                var matches = emailRegex.Match(line);
                if (matches.Success)
                {
                    // Replace calls blankEmail for each match, so every address on the line is
                    // rewritten, not only the first one Match found.
                    retval = emailRegex.Replace(line, match => GdprUtil.blankEmail(match.Value));
                }
            }
            else if ((line.StartsWith("computerdomain")) ||
                    (line.StartsWith("companyaddr1")) ||
                    (line.StartsWith("companyaddr2")) ||
                    (line.StartsWith("computer_name")) ||
                    (line.StartsWith("computerdomain")) ||
                    (line.StartsWith("firstname")) ||
                    (line.StartsWith("lastname")))


            {
                // For 'firstname;x;Value', group 1 is 'firstname', group 3 (sep) is 'x' and group
                // 4 is 'Value', which gives 'firstname;x;Vxxxx'. A line with fewer than two
                // semicolons does not match and stays as it is.
                var fieldRegex = new Regex(@"(.*?)(;)(.*?);(.*)");
                var matches = fieldRegex.Match(line);
                if (matches.Success)
                {
                    string fieldName = matches.Groups[1].Value;
                    string sep = matches.Groups[3].Value;
                    string fieldValue = matches.Groups[4].Value;
                    retval = string.Format("{0};{1};{2}",
                            fieldName, sep,
                            GdprUtil.cleanFieldValue(fieldName, fieldValue));
                    ;
                }


            }
            return retval;
        }

        public static string cleanBodyofPII(string body) 
        {
            StringBuilder cleanedBody = new StringBuilder();
            using (StringReader reader = new StringReader(body))
            {     
                // Every line, changed or not, is written back with AppendLine, so the result ends
                // with a line break and uses Environment.NewLine whatever endings the input had.
                string line = reader.ReadLine();
                while (line != null)
                {
                    string cleanedLine = GdprUtil.cleanLineOfPII(line);
                    cleanedBody.AppendLine(cleanedLine);
                    line = reader.ReadLine();
                 }

            }
            return cleanedBody.ToString();
        }
    }
}
