/*
 * Reads back, in the same order, the Guid, DateTime and nullable-string forms that
 * CustomBinaryWriter writes.
 */
using System;
using System.IO;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Reads what CustomBinaryWriter writes.
    /// </summary>
    public class CustomBinaryReader : BinaryReader
    {
        public CustomBinaryReader(Stream input)
            : base(input)
        {
        }

        public Guid ReadGuid()
        {
            return new Guid(ReadBytes(16));
        }

        public DateTime ReadDateTime()
        {
            return DateTime.FromBinary(ReadInt64());
        }

        public override string ReadString()
        {
            // The writer's flag byte comes first, and false means it saw null, so no
            // length-prefixed text follows.
            return ReadBoolean() ? base.ReadString() : null;
        }
    }
}
