using System.IO;

using Villain.Networking.Packets;

using Fiesta.Networking.Packets;

namespace Fiesta.Networking
{
    // The wire format, written here only: [ushort length of what follows][ushort opcode][payload], little-endian
    public static class Wire
    {
        public static void Write(Stream stream, OutPacket packet)
        {
            byte[] payload = packet.ToArray();
            MemoryStream frame = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(frame))
            {
                writer.Write((ushort)(payload.Length + 2));
                writer.Write(packet.Opcode);
                writer.Write(payload);
                stream.Write(frame.ToArray(), 0, (int)frame.Length);
            }
        }

        // Throws EndOfStreamException when the other side has closed
        public static InPacket Read(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            ushort length = reader.ReadUInt16();
            return new InPacket(reader.ReadUInt16(), reader.ReadBytes(length - 2));
        }
    }
}
