namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Marks a record that belongs to one user.
    /// </summary>
    public interface IOwnerItem
    {
    }
}
