/*
 * Holds one attachment's raw bytes, file name and media type as public fields, so an attachment
 * can be serialized with its message.
 */
using System;

namespace Linear.Common.SharedTypes
{
    [Serializable]
    public class SerialMailAttachment
    {
        /// <summary>
        /// ReturnAsMailMessage wraps these bytes in a MemoryStream. It skips the attachment when
        /// the stream is empty.
        /// </summary>
        public byte[] Buffer;
        public string FileName;
        public string MediaType;

        public SerialMailAttachment(byte[] Buffer, string MediaType, string FileName)
        {
            this.Buffer = Buffer;
            this.MediaType = MediaType;
            this.FileName = FileName;
        }

        public SerialMailAttachment()
        {
        }
    }
}
