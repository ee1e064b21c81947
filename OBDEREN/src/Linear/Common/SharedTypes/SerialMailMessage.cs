/*
 * Holds an email message's parts in binary-serializable fields and rebuilds a
 * System.Net.Mail.MailMessage from them. Recipients are stored as SerialMailAddress arrays. The
 * string properties convert them on every get and set through SerializeAddresses and
 * DeserializeAddresses. GetObjectData writes ten values that the SerializationInfo constructor
 * reads back in the same order. ReturnAsMailMessage copies everything into a new MailMessage and
 * passes the body through GdprUtil.cleanBodyofPII on the way.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Mail;
using System.Runtime.Serialization;

namespace Linear.Common.SharedTypes
{
    [Serializable]
    public class SerialMailMessage : ISerializable
    {
        public SerialMailAttachment[] Attachments;
        public string Body;
        public bool IsBodyHTML;
        /// <summary>
        /// Recipient arrays may contain null slots. Every reader of these arrays skips null
        /// entries.
        /// </summary>
        private SerialMailAddress[] m_Bcc;
        private SerialMailAddress[] m_Cc;
        private SerialMailAddress m_MailFrom;
        private SerialMailAddress[] m_MailTo;
        private SerialMailAddress m_ReplyTo;
        public MailPriority Priority;
        public string Subject;

        public SerialMailMessage()
        {
        }

        /// <summary>
        /// Deserialization constructor. It must read the values in the order that GetObjectData
        /// adds them. Each stored value is cast back to its field type.
        /// </summary>
        public SerialMailMessage(SerializationInfo info, StreamingContext c)
        {
            Attachments = (SerialMailAttachment[])info.GetValue("", typeof(SerialMailAttachment[]));
            m_MailTo = (SerialMailAddress[])info.GetValue("", typeof(SerialMailAddress[]));
            m_Bcc = (SerialMailAddress[])info.GetValue("", typeof(SerialMailAddress[]));
            m_Cc = (SerialMailAddress[])info.GetValue("", typeof(SerialMailAddress[]));
            m_MailFrom = (SerialMailAddress)info.GetValue("", typeof(SerialMailAddress));
            m_ReplyTo = (SerialMailAddress)info.GetValue("", typeof(SerialMailAddress));
            Subject = (string)info.GetValue("", typeof(string));
            Body = (string)info.GetValue("", typeof(string));
            IsBodyHTML = (bool)info.GetValue("", typeof(bool));
            Priority = (MailPriority)info.GetValue("", typeof(MailPriority));
        }

        /// <summary>
        /// Reading gives a newly built string, not the stored array. Writing replaces the whole
        /// list. An empty or null string sets the field to null.
        /// </summary>
        public string MailTo
        {
            get { return SerializeAddresses(m_MailTo); }
            set { m_MailTo = DeserializeAddresses(value); }
        }

        public string Bcc
        {
            get { return SerializeAddresses(m_Bcc); }
            set { m_Bcc = DeserializeAddresses(value); }
        }

        public string Cc
        {
            get { return SerializeAddresses(m_Cc); }
            set { m_Cc = DeserializeAddresses(value); }
        }

        public string MailFrom
        {
            // Returns only the address; any display name is left out.
            get { return m_MailFrom == null ? null : m_MailFrom.Address; }
            // Parses the value with the one-argument SerialMailAddress constructor. A null value
            // makes that constructor throw a plain Exception.
            set { m_MailFrom = new SerialMailAddress(value); }
        }

        public string ReplyTo
        {
            get { return m_ReplyTo == null ? null : m_ReplyTo.Address; }
            set { m_ReplyTo = new SerialMailAddress(value); }
        }

        /// <summary>
        /// Adds the ten values in the same order that the deserialization constructor reads them.
        /// If one is added, removed or reordered here, it must change there too.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("", Attachments, typeof(ArrayList));
            info.AddValue("", m_MailTo, typeof(ArrayList));
            info.AddValue("", m_Bcc, typeof(ArrayList));
            info.AddValue("", m_Cc, typeof(ArrayList));
            info.AddValue("", m_MailFrom, typeof(SerialMailAddress));
            info.AddValue("", m_ReplyTo, typeof(SerialMailAddress));
            info.AddValue("", Subject, typeof(string));
            info.AddValue("", Body, typeof(string));
            info.AddValue("", IsBodyHTML, typeof(bool));
            info.AddValue("", Priority, typeof(MailPriority));
        }

        /// <summary>
        /// Builds a new MailMessage. The caller owns the result, including the attachment streams
        /// created here.
        /// </summary>
        public MailMessage ReturnAsMailMessage()
        {
            MailMessage message = new MailMessage();

            if (Attachments != null && Attachments.Length != 0)
            {
                for (int index = 0; index < Attachments.Length; index++)
                {
                    SerialMailAttachment attachment = Attachments[index];
                    MemoryStream stream = new MemoryStream(attachment.Buffer);
                    // An attachment whose buffer is empty is dropped and never added to the
                    // message.
                    if (stream.Length != 0L)
                    {
                        message.Attachments.Add(new Attachment(stream, attachment.FileName, attachment.MediaType));
                    }
                }
            }

            if (m_MailTo != null && m_MailTo.Length != 0)
            {
                for (int index = 0; index < m_MailTo.Length; index++)
                {
                    SerialMailAddress address = m_MailTo[index];
                    // Null slots in the array are skipped, so a recipient list with trailing nulls
                    // still gives only real recipients.
                    if (address != null)
                    {
                        message.To.Add(new MailAddress(address.Address, address.DisplayName));
                    }
                }
            }

            if (m_Bcc != null && m_Bcc.Length != 0)
            {
                for (int index = 0; index < m_Bcc.Length; index++)
                {
                    SerialMailAddress address = m_Bcc[index];
                    if (address != null)
                    {
                        message.Bcc.Add(new MailAddress(address.Address, address.DisplayName));
                    }
                }
            }

            if (m_Cc != null && m_Cc.Length != 0)
            {
                for (int index = 0; index < m_Cc.Length; index++)
                {
                    SerialMailAddress address = m_Cc[index];
                    if (address != null)
                    {
                        message.CC.Add(new MailAddress(address.Address, address.DisplayName));
                    }
                }
            }

            // From and ReplyTo keep their display names here, even though the string properties
            // expose only the address.
            if (m_MailFrom != null)
            {
                message.From = new MailAddress(m_MailFrom.Address, m_MailFrom.DisplayName);
            }
            if (m_ReplyTo != null)
            {
                message.ReplyTo = new MailAddress(m_ReplyTo.Address, m_ReplyTo.DisplayName);
            }
            if (Subject != null)
            {
                message.Subject = Subject;
            }
            // The stored Body stays unchanged. Only the copy put into the MailMessage is passed
            // through GdprUtil.cleanBodyofPII.
            if (Body != null)
            {
                message.Body = global::SharedTypes.GdprUtil.cleanBodyofPII(Body);
            }
            // The HTML flag and the priority are copied every time, with no null check, because
            // both are value types.
            message.IsBodyHtml = IsBodyHTML;
            message.Priority = Priority;
            return message;
        }

        /// <summary>
        /// Returns null for a null array. Otherwise it appends each non-null address in array
        /// order, adding the display name after the address when one is present. An array holding
        /// only nulls gives the initial result unchanged.
        /// </summary>
        private string SerializeAddresses(SerialMailAddress[] Addresses)
        {
            string result = "";
            if (Addresses == null)
            {
                return null;
            }
            if (Addresses.Length < 0)
            {
                return null;
            }
            for (int index = 0; index < Addresses.Length; index++)
            {
                SerialMailAddress address = Addresses[index];
                if (address != null)
                {
                    if (address.DisplayName == null)
                    {
                        result = result + address.Address + "";
                    }
                    else
                    {
                        result = result + address.Address + "" + address.DisplayName + "";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Splits the input on ';' and parses each non-empty part as one address. A null input is
        /// treated as empty. For example, "a@x;;b@y" gives three parts: the empty middle part is
        /// skipped and two addresses are parsed.
        /// </summary>
        private SerialMailAddress[] DeserializeAddresses(string UnparsedAddressString)
        {
            ArrayList list = new ArrayList();
            try
            {
                // No address list (an empty collection serializes to null) gives no addresses.
                foreach (string part in (UnparsedAddressString ?? string.Empty).Split(new char[] { ';' }))
                {
                    if (part != null && part.Length != 0)
                    {
                        list.Add(new SerialMailAddress(part));
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure on any part aborts the whole list, and the cause is replaced by
                // a plain Exception.
                throw new Exception("");
            }

            // No usable parts gives null rather than an empty array, which clears the field.
            if (list.Count == 0)
            {
                return null;
            }

            // The array is one slot longer than the list. For two parsed addresses it has length
            // 3, and slot 2 stays null, which readers skip.
            SerialMailAddress[] addresses = new SerialMailAddress[list.Count + 1];
            for (int index = 0; index < list.Count; index++)
            {
                addresses[index] = (SerialMailAddress)list[index];
            }
            return addresses;
        }
    }
}
