using System;
using System.IO;
using System.Text;

namespace Fiesta.Networking.Packets
{
    public class OutPacket : IDisposable
    {
        private readonly BinaryWriter writer = new BinaryWriter(new MemoryStream());

        // The opcode from the class's [PacketType]
        public OutPacket()
        {
            Opcode = ((PacketTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(PacketTypeAttribute))).Opcode;
        }

        public OutPacket(ushort opcode)
        {
            Opcode = opcode;
        }

        public ushort Opcode { get; private set; }

        public void WriteByte(byte value)
        {
            writer.Write(value);
        }

        public void WriteInt16(short value)
        {
            writer.Write(value);
        }

        public void WriteUInt16(ushort value)
        {
            writer.Write(value);
        }

        public void WriteUInt32(uint value)
        {
            writer.Write(value);
        }

        // Fixed length: cut, or padded with zeros
        public void WriteString(string value, int length, PaddingDirection direction)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(value);
            Array.Resize(ref bytes, length);
            writer.Write(bytes);
        }

        public void WriteFiller(int count)
        {
            writer.Write(new byte[count]);
        }

        public byte[] ToArray()
        {
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PacketTypeAttribute : Attribute
    {
        public PacketTypeAttribute(ushort opcode)
        {
            Opcode = opcode;
        }

        public ushort Opcode { get; private set; }
    }

    public enum PaddingDirection
    {
        Right
    }
}
