/*
 * Stores one email for one owner: its message metadata, its comment and calendar ids, and per-item
 * state (direction, known and read flags, and a timestamp). The data is exposed as Field-tagged
 * properties. WriteDataTo writes the inherited Id, Version, Timestamp and IsRemoved, then both
 * enums as bytes, then every remaining property in a fixed order. SetDataFrom reads the values
 * back in that same order, using the matching read method for each type. The layout is nothing but
 * this shared sequence, so the two methods must change together.
 */
using System;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	[Item]
	[BinaryClass]
	public class EmailUser : ObjectBase, ICustomBinarySerializable
	{
		#region Field
		private string subject;
		private DateTime sentOn;
		private Guid binaryFileId;
		private string from;
		private string fromName;
		private string to;
		private string toName;
		private long size;
		private bool hasAttachment;
		private Importance importance;
		private string messageId;
		private Guid commentId;
		private string calendarUID;
		private Guid ownerId;
		private ItemDirection itemNewDirection;
		private bool isKnown;
		private bool isRead;
		private DateTime timestamp;
		#endregion

		#region Property
		[Field("Subject")]
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		[Field("SentOn")]
		public DateTime SentOn
		{
			get { return sentOn; }
			set { sentOn = value; }
		}

		[Field("BinaryFileId")]
		public Guid BinaryFileId
		{
			get { return binaryFileId; }
			set { binaryFileId = value; }
		}

		[Field("EmailFrom")]
		public string From
		{
			get { return from; }
			set { from = value; }
		}

		[Field("EmailFromName")]
		public string FromName
		{
			get { return fromName; }
			set { fromName = value; }
		}

		[Field("EmailTo")]
		public string To
		{
			get { return to; }
			set { to = value; }
		}

		[Field("EmailToName")]
		public string ToName
		{
			get { return toName; }
			set { toName = value; }
		}

		[Field("Size")]
		public long Size
		{
			get { return size; }
			set { size = value; }
		}

		[Field("HasAttachment")]
		public bool HasAttachment
		{
			get { return hasAttachment; }
			set { hasAttachment = value; }
		}

		[Field("Importance", Type = typeof(Importance))]
		public Importance Importance
		{
			get { return importance; }
			set { importance = value; }
		}

		[Field("MessageId")]
		public string MessageId
		{
			get { return messageId; }
			set { messageId = value; }
		}

		[Field("CommentId")]
		public Guid CommentId
		{
			get { return commentId; }
			set { commentId = value; }
		}

		[Field("CalendarUID")]
		public string CalendarUID
		{
			get { return calendarUID; }
			set { calendarUID = value; }
		}

		[Field("OwnerId")]
		public Guid OwnerId
		{
			get { return ownerId; }
			set { ownerId = value; }
		}

		[Field("ItemNewDirection", Type = typeof(ItemDirection))]
		public ItemDirection ItemNewDirection
		{
			get { return itemNewDirection; }
			set { itemNewDirection = value; }
		}

		/// <summary>
		/// ItemNewIsKnown, ItemNewIsRead and ItemNewTimestamp are backed by isKnown, isRead and
		/// timestamp. The private timestamp field is separate from the inherited Timestamp
		/// property, and WriteDataTo writes both.
		/// </summary>
		[Field("ItemNewIsKnown")]
		public bool ItemNewIsKnown
		{
			get { return isKnown; }
			set { isKnown = value; }
		}

		[Field("ItemNewIsRead")]
		public bool ItemNewIsRead
		{
			get { return isRead; }
			set { isRead = value; }
		}

		[Field("ItemNewTimestamp")]
		public DateTime ItemNewTimestamp
		{
			get { return timestamp; }
			set { timestamp = value; }
		}
		#endregion

		/// <summary>
		/// Writes in the order SetDataFrom reads, one value for one value; adding, dropping or
		/// moving a write without the matching read would make every later read take the wrong
		/// value.
		/// </summary>
		public void WriteDataTo(CustomBinaryWriter writer)
		{
			writer.Write(Id);
			writer.Write(Version);
			writer.Write(Timestamp);
			writer.Write(IsRemoved);
			// Both enums travel as single bytes, so only underlying values from 0 to 255 come back
			// unchanged after a round trip.
			writer.Write((byte)Importance);
			writer.Write((byte)ItemNewDirection);
			writer.Write(Subject);
			writer.Write(SentOn);
			writer.Write(BinaryFileId);
			writer.Write(From);
			writer.Write(FromName);
			writer.Write(To);
			writer.Write(ToName);
			writer.Write(Size);
			writer.Write(HasAttachment);
			writer.Write(MessageId);
			writer.Write(CommentId);
			writer.Write(CalendarUID);
			writer.Write(OwnerId);
			writer.Write(ItemNewIsKnown);
			writer.Write(ItemNewIsRead);
			writer.Write(ItemNewTimestamp);
		}

		/// <summary>
		/// Each read uses the type its write produced: Guid for the ids, Int32 for Version,
		/// DateTime for the three times, Boolean for the flags, Byte for the enums, String for text
		/// and Int64 for Size.
		/// </summary>
		public void SetDataFrom(CustomBinaryReader reader)
		{
			Id = reader.ReadGuid();
			Version = reader.ReadInt32();
			Timestamp = reader.ReadDateTime();
			IsRemoved = reader.ReadBoolean();
			// The byte is cast back to the enum without a range check, so a byte matching no named
			// member still becomes an Importance value.
			Importance = (Importance)reader.ReadByte();
			ItemNewDirection = (ItemDirection)reader.ReadByte();
			Subject = reader.ReadString();
			SentOn = reader.ReadDateTime();
			BinaryFileId = reader.ReadGuid();
			From = reader.ReadString();
			FromName = reader.ReadString();
			To = reader.ReadString();
			ToName = reader.ReadString();
			Size = reader.ReadInt64();
			HasAttachment = reader.ReadBoolean();
			MessageId = reader.ReadString();
			CommentId = reader.ReadGuid();
			CalendarUID = reader.ReadString();
			OwnerId = reader.ReadGuid();
			ItemNewIsKnown = reader.ReadBoolean();
			ItemNewIsRead = reader.ReadBoolean();
			ItemNewTimestamp = reader.ReadDateTime();
		}
	}
}
