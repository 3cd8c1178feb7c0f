using System;
using System.IO;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// BinaryWriter that also writes Guid, DateTime and null strings. CustomBinaryReader reads
    /// each of them back.
    /// </summary>
    public class CustomBinaryWriter : BinaryWriter
    {
        public CustomBinaryWriter(Stream output)
            : base(output)
        {
        }

        public void Write(Guid value)
        {
            Write(value.ToByteArray());
        }

        /// <summary>
        /// ToBinary keeps the Kind with the ticks.
        /// </summary>
        public void Write(DateTime value)
        {
            Write(value.ToBinary());
        }

        /// <summary>
        /// A flag byte comes first, so that a null string reads back as null.
        /// </summary>
        public override void Write(string value)
        {
            Write(value != null);
            if (value != null)
            {
                base.Write(value);
            }
        }
    }
}
