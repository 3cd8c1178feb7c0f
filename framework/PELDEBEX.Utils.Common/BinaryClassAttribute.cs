using System;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Marks a class that writes its own binary form through ICustomBinarySerializable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class BinaryClassAttribute : Attribute
    {
    }
}
