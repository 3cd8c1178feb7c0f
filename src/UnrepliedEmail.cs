/*
 * Links one email, by EmailId and SentOn, to an entity given by EntityType and EntityId, together
 * with the email's ItemDirection. Every property is a plain get/set tagged with a Field name.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
	[Item]
	public class UnrepliedEmail
	{
		private EntityType entityType;
		private Guid entityId;
		private Guid emailId;
		private DateTime sentOn;
		private ItemDirection direction;

		/// <summary>
		/// EntityType and Direction name their enum types in the Field attribute, as the enum
		/// properties of the other classes do.
		/// </summary>
		[Field("EntityType", Type = typeof(EntityType))]
		public EntityType EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		[Field("EntityId")]
		public Guid EntityId
		{
			get { return entityId; }
			set { entityId = value; }
		}

		[Field("EmailId")]
		public Guid EmailId
		{
			get { return emailId; }
			set { emailId = value; }
		}

		[Field("SentOn")]
		public DateTime SentOn
		{
			get { return sentOn; }
			set { sentOn = value; }
		}

		[Field("Direction", Type = typeof(ItemDirection))]
		public ItemDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}
	}
}
