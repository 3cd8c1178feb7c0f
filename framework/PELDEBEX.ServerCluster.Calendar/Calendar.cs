using System;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>
    /// A calendar event sent to a client in a sync entry.
    /// </summary>
    [Serializable]
    public class Calendar
    {
    }
}
