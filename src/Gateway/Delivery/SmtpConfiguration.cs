/*
 * Holds a server name and a maximum concurrence value as a serializable SmtpConfiguration, and
 * declares ISmtpConfigurationDao, which loads all such configurations and updates one from a
 * server name and a concurrence value.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Email.Gateway.Delivery
{
	[Serializable()]
	[Item("SmtpConfiguration")]
	public class SmtpConfiguration: ObjectBase<SmtpConfiguration>
	{
		private string _serverName;
		private int _maxConcurrence;

		public SmtpConfiguration(string serverName, int maxConcurrence)
		{
			this.ServerName = serverName;
			this.MaxConcurrence = maxConcurrence;
		}

		/// <summary>
		/// Leaves ServerName null but sets MaxConcurrence to 3, so an instance built without
		/// arguments still has a nonzero limit.
		/// </summary>
		public SmtpConfiguration()
		{
			this.MaxConcurrence = 3;
		}

		[Field("CVserverName")]
		public string ServerName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}

		[Field("CVmaxConcurrence")]
		public int MaxConcurrence
		{
			get { return _maxConcurrence; }
			set { _maxConcurrence = value; }
		}

	}


	public interface ISmtpConfigurationDao
	{
		IList<SmtpConfiguration> LoadAll();
		void Update(string serverName, int maxConcurrence);

	}
}
