/*
 * Message importance levels, with Normal at zero and so the default value.
 */
namespace PELDEBEX.ServerCluster.Email
{
    public enum Importance
    {
        Normal = 0,
        High = 1,
        Low = 2
    }
}
