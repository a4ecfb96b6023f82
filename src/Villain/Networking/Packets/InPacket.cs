using System;
using System.IO;
using System.Text;

namespace Villain.Networking.Packets
{
    public class InPacket
    {
        private readonly BinaryReader reader;

        public InPacket(ushort opcode, byte[] payload)
        {
            Opcode = opcode;
            reader = new BinaryReader(new MemoryStream(payload));
        }

        public ushort Opcode { get; private set; }

        public byte ReadByte()
        {
            return reader.ReadByte();
        }

        public ushort ReadUInt16()
        {
            return reader.ReadUInt16();
        }

        public uint ReadUInt32()
        {
            return reader.ReadUInt32();
        }

        // Fixed length, zero-padded
        public string ReadString(int length)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(length)).Split('\0')[0];
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PacketHandlerAttribute : Attribute
    {
        public PacketHandlerAttribute(string type, ushort opcode)
        {
            Type = type;
            Opcode = opcode;
        }

        public string Type { get; private set; }

        public ushort Opcode { get; private set; }
    }
}
