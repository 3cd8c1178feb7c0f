using System;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Base of the records that a client binds to.
    /// </summary>
    [Serializable]
    public abstract class NotifiableObject
    {
    }
}
