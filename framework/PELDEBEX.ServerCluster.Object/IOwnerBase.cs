namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Marks a record whose owner is the base of its access rights.
    /// </summary>
    public interface IOwnerBase
    {
    }
}
