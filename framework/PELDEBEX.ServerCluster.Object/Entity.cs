using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// A related record sent to a client beside its messages.
    /// </summary>
    [Serializable]
    public class Entity
    {
    }
}
