namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// A record that carries the index action to take when it is written.
    /// </summary>
    public interface IIndexItem
    {
        DBIndexUpdateMethod IndexUpdate { get; set; }
    }
}
