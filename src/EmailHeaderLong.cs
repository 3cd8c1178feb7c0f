/*
 * Extends the shared sync header with a user id, a message id and a sync source type, and can be
 * built from an EmailHeader. Here Type is stored as the enum member's name rather than its number.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	[PELDEBEX.ServerCluster.Common.Item]
	public class EmailHeaderLong : PELDEBEX.ServerCluster.Common.InfoFloSyncHeader
	{
		[PELDEBEX.ServerCluster.Common.Field("CVType")]
		private string m_type;	
		
		private string m_MessageId;

		#region Constructors

		/// <summary>
		/// MessageId is left null, so no additional key results.
		/// </summary>
		public EmailHeaderLong(EmailHeader emailHeader)
		{
			Id =  emailHeader.EmailId;
			UserId = emailHeader.UserId;
			OutlookEntryId = emailHeader.OutlookEntryId;
			OutlookFolderId = emailHeader.OutlookFolderId;
			OutlookStoreId = emailHeader.OutlookStoreId;
			LastSync = emailHeader.LastSync;
			LastSyncExternal = emailHeader.LastSyncExternal;
			IsDeleted = emailHeader.IsDeleted;
			Type = emailHeader.Type;
		}
		
		public EmailHeaderLong() {}

		#endregion
		
		private Guid m_userId;

		[PELDEBEX.ServerCluster.Common.Field("CVmessageId")]
		public string MessageId
		{
			get
			{
				return m_MessageId;
			}
			set
			{
				m_MessageId = value;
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
		
		
		public PELDEBEX.ServerCluster.Common.SyncSourceType Type
		{
			get
			{
				// Enum.Parse throws on a null m_type, which is the state after the parameterless
				// constructor until Type is set.
				return (PELDEBEX.ServerCluster.Common.SyncSourceType)Enum.Parse( typeof(PELDEBEX.ServerCluster.Common.SyncSourceType), m_type );
			}

			set
			{
				m_type = value.ToString();
			}
		}

		protected override IList<string> GetAdditionalKeys()
		{
			var additionalKeys = new List<string>();
			// The trimmed text is the key, so "abc " gives "abc"; a whitespace-only id passes this
			// check and adds an empty key.
			if (!string.IsNullOrEmpty(MessageId))
				additionalKeys.Add(MessageId.Trim());
			return additionalKeys;
		}

		public EmailHeaderLong Clone()
        {
			return (EmailHeaderLong)base.Clone();
        }


	}
}
