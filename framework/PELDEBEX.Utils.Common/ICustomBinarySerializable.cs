namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// A class that writes and reads its own positional binary form.
    /// </summary>
    public interface ICustomBinarySerializable
    {
        void WriteDataTo(CustomBinaryWriter writer);
        void SetDataFrom(CustomBinaryReader reader);
    }
}
