/*
 * Splits a received packet: bytes 0 to 3 are the command, 4 to 7 the error code, the rest the
 * body; packets shorter than eight bytes throw.
 */
using System;

namespace AssemblyCSharp
{
    public class ByteCode
    {
        public readonly int command;
        private int errorCode;
        private byte[] body;

        public ByteCode(byte[] packet)
        {
            command = BitConverter.ToInt32(packet, 0);
            errorCode = BitConverter.ToInt32(packet, 4);
            body = packet[8..];
        }

        public int getErrorCode() { return errorCode; }

        public byte[] getBody() { return body; }
    }
}
