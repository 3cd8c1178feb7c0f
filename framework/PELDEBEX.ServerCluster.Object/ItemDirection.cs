namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Which way a message went. Stored as one byte in the binary form.
    /// </summary>
    public enum ItemDirection
    {
        Incoming = 0,
        Outgoing = 1
    }
}
