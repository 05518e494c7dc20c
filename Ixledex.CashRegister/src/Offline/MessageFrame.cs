/*
 * Frames XML messages on a raw stream so the reader knows where each one ends. Write sends the
 * length prefix and the unformatted body in one write and flushes; Read takes the four header
 * bytes, then exactly that many body bytes.
 */
using System.Buffers.Binary;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Ixledex.CashRegister.Offline
{
    /// <summary>
    /// One XML message on the byte stream: its UTF-8 length as four big-endian bytes, then the text.
    /// </summary>
    public static class MessageFrame
    {
        public static void Write(Stream stream, XElement message)
        {
            var body = Encoding.UTF8.GetBytes(message.ToString(SaveOptions.DisableFormatting));
            var frame = new byte[4 + body.Length];
            // Example: a 300-byte body gives the header bytes 00 00 01 2C.
            BinaryPrimitives.WriteInt32BigEndian(frame, body.Length);
            body.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// Null when the link closed.
        /// </summary>
        public static XElement Read(Stream stream)
        {
            var header = ReadExactly(stream, 4);
            var body = header == null ? null : ReadExactly(stream, BinaryPrimitives.ReadInt32BigEndian(header));
            // A zero length gives an empty body, which XElement.Parse rejects with XmlException.
            return body == null ? null : XElement.Parse(Encoding.UTF8.GetString(body));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                // Read returning 0 means the stream ended, so a link that closes mid-frame gives
                // the same null as one that closes between frames.
                if (n == 0)
                    return null;
                read += n;
            }

            return buffer;
        }
    }
}
