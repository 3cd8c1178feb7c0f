/*
 * Holds an SMTP server name and a concurrency limit as a Field-tagged ObjectBase item. The
 * parameterless constructor sets MaxConcurrence to 3 and leaves ServerName null; the other
 * constructor stores both arguments unchecked.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	[Item("SmtpConfiguration", true)]
	public class SmtpConfiguration : ObjectBase
	{
		string serverName;
		int maxConcurrence;
		public SmtpConfiguration(string serverName, int maxConcurrence)
		{
			ServerName = serverName;
			MaxConcurrence = maxConcurrence;
		}

		public SmtpConfiguration()
		{
			MaxConcurrence = 3;
		}
		[Field("ServerName")]
		public string ServerName
		{
			get { return serverName; }
			set { serverName = value; }
		}
		[Field("MaxConcurrence")]
		public int MaxConcurrence
		{
			get { return maxConcurrence; }
			set { maxConcurrence = value; }
		}
	}
}
