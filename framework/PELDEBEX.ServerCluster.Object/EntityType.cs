namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// The kind of record an entry refers to; Contact, Company and Project share their values
    /// with BulkMailType.
    /// </summary>
    public enum EntityType
    {
        Contact = 1,
        Company = 2,
        Project = 3,
        Email = 4
    }
}
