/*
 * Loads all SMTP configurations and updates a server's maximum concurrency by its name.
 */
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Email
{
    public interface ISmtpConfigurationDao
    {
        IList<SmtpConfiguration> LoadAll();
        void Update(string serverName, int maxConcurrence);
    }
}
