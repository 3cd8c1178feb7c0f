/*
 * Bulk mail kinds numbered 0 to 3, with Company implicitly taking 2 after Contact.
 */
namespace PELDEBEX.ServerCluster.Email
{
    public enum BulkMailType
    {
        Unknown = 0,
        Contact = 1,
        Company,
        Project = 3,
    }
}
