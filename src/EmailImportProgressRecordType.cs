/*
 * Import progress record kinds, where Decompress is 0 and ProcessEmail is implicitly 1.
 */
namespace PELDEBEX.ServerCluster.Email
{
    public enum EmailImportProgressRecordType
    {
        Decompress = 0,

        ProcessEmail
    }
}
