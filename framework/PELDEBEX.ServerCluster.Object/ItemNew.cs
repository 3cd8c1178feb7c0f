using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// A news entry about an item, sent to a client with it.
    /// </summary>
    [Serializable]
    public class ItemNew
    {
    }
}
