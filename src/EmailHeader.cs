/*
 * Holds the sync header of one email as a persistable object, where each field's Field attribute
 * gives its stored name. SetEmailHeader fills it from an EmailHeaderLong, the reverse of that
 * class's copying constructor. Type converts between the stored integer and the SyncSourceType
 * enum.
 */
using System;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	[PELDEBEX.ServerCluster.Common.Item( "EmailHeader" )]
	public class EmailHeader
		: PELDEBEX.ServerCluster.Common.ObjectBase<EmailHeader>
	{
		#region Fields

		[PELDEBEX.ServerCluster.Common.Field( "CVemailId" )]
		private Guid m_emailId;
		
		[PELDEBEX.ServerCluster.Common.Field( "CVuserId" )]
		private Guid m_userId;
	
		[PELDEBEX.ServerCluster.Common.Field( "CVoutlookEntryId" )]
		private string m_outlookEntryId;
		
		[PELDEBEX.ServerCluster.Common.Field( "CVoutlookFolderId" )]
		private string m_outlookFolderId;
	
		[PELDEBEX.ServerCluster.Common.Field( "CVoutlookStoreId" )]
		private string m_outlookStoreId;
	
		[PELDEBEX.ServerCluster.Common.Field( "CVlastSync" )]
		private DateTime m_lastSync;

		[PELDEBEX.ServerCluster.Common.Field( "CVisDeleted" )]
		private bool m_isDeleted;

		[PELDEBEX.ServerCluster.Common.Field( "CVlastSyncExternal" )]
		private DateTime m_lastSyncExternal;

		/// <summary>
		/// Kept as the enum's underlying number; only the Type property converts it.
		/// </summary>
		[PELDEBEX.ServerCluster.Common.Field( "CVType" )]
		private int m_type;

		#endregion

		#region Constructors

		public EmailHeader() {}

		/// <summary>
		/// Copies every header value from the long form, mapping its Id to EmailId; MessageId has
		/// no counterpart here and is dropped.
		/// </summary>
		public void SetEmailHeader(EmailHeaderLong emailHeaderLong)
		{
			EmailId = emailHeaderLong.Id;
			UserId = emailHeaderLong.UserId;
			OutlookEntryId = emailHeaderLong.OutlookEntryId;
			OutlookFolderId = emailHeaderLong.OutlookFolderId;
			OutlookStoreId = emailHeaderLong.OutlookStoreId;
			LastSync = emailHeaderLong.LastSync;
			LastSyncExternal = emailHeaderLong.LastSyncExternal;
			IsDeleted = emailHeaderLong.IsDeleted;
			// The long form's Type getter parses its stored name, so this throws if that name was
			// never set.
			Type = emailHeaderLong.Type;
		}
		#endregion
		
		public string OutlookEntryId
		{
			get
			{
				return m_outlookEntryId;
			}
			set
			{
				m_outlookEntryId = value;
			}
		}

		public Guid UserId
		{
			get
			{
				return m_userId;
			}
			set
			{
				m_userId = value;
			}
		}

		public Guid EmailId
		{
			get
			{
				return m_emailId;
			}
			set
			{
				m_emailId = value;
			}	
		}

		public DateTime LastSync
		{
			get
			{
				return m_lastSync;
			}

			set
			{
				m_lastSync = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
			set
			{
				m_isDeleted = value;
			}
		}

		public string OutlookFolderId
		{
			get
			{
				return m_outlookFolderId;
			}
			set
			{
				m_outlookFolderId = value;
			}
		}

		public string OutlookStoreId
		{
			get
			{
				return m_outlookStoreId;
			}
			set
			{
				m_outlookStoreId = value;
			}
		}

		public DateTime LastSyncExternal
		{
			get
			{
				return m_lastSyncExternal;
			}

			set
			{
				m_lastSyncExternal = value;
			}
		}

		public PELDEBEX.ServerCluster.Common.SyncSourceType Type
		{
			get
			{
				// Formats the number and parses it back. Enum.Parse accepts numeric text, so a
				// stored 2 yields the member whose value is 2, and a number with no named member
				// still comes back without error.
				return (PELDEBEX.ServerCluster.Common.SyncSourceType) Enum.Parse(typeof (PELDEBEX.ServerCluster.Common.SyncSourceType), m_type.ToString());
			}

			set
			{
				m_type = (int) value;
			}
		}
	}
}
