/*
 * Lists the two tag groups, Contact and Company, used to classify bulk mail tags.
 */
namespace PELDEBEX.ServerCluster.Email
{
    public enum BulkMailTagCategory
    {
        Contact,
        Company
    }
}
