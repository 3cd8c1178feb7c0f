using System;

namespace PELDEBEX.ServerCluster.Relation
{
    /// <summary>
    /// A link between an item and another record.
    /// </summary>
    [Serializable]
    public class ItemRelation
    {
    }
}
