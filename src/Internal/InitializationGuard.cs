/*
 * Declares an internal static initialized flag and a parameterless static Initialize method.
 */
namespace PELDEBEX.ServerCluster.Email.Internal
{
    internal class InitializationGuard
    {
        private static bool initialized;

        internal static void Initialize()
        {
        }
    }
}
