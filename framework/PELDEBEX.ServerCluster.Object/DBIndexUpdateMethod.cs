namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// The index action written with a row. Stored as one byte in the binary form.
    /// </summary>
    public enum DBIndexUpdateMethod
    {
        Insert = 0,
        Update = 1,
        Delete = 2,
        All = 3
    }
}
