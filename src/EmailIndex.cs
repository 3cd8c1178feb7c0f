/*
 * Holds the index data for one email as a serializable record: the sender and recipient addresses
 * and names, subject, send time, importance, size and an attachment flag. It also keeps the ids of
 * the message, its binary file and its comment, the depot id and path for the binary file and the
 * comment, and the owner id. Every property is a plain get/set over its own private field and
 * carries a Field attribute naming it. No property checks or derives a value.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	[Item]
	public class EmailIndex
	{
		private string fromName;
		private string from;
		private string toName;
		private string to;
		private string subject;
		private DateTime sentOn;
		private Importance importance;
		private long size;
		private bool hasAttachment;
		private Guid id;
		private Guid binaryFileId;
		private Guid commentId;
		private Guid binaryFileDepotId;
		private string binaryFilePath;
		private Guid commentDepotId;
		private string commentPath;
		private Guid ownerId;

		/// <summary>
		/// The tag string, not the property name, is what the Field attribute carries; for the four
		/// address properties the two differ, so FromName is tagged EmailFromName and From is
		/// tagged EmailFrom.
		/// </summary>
		[Field("EmailFromName")]
		public string FromName
		{
			get { return fromName; }
			set { fromName = value; }
		}

		[Field("EmailFrom")]
		public string From
		{
			get { return from; }
			set { from = value; }
		}

		[Field("EmailToName")]
		public string ToName
		{
			get { return toName; }
			set { toName = value; }
		}

		[Field("EmailTo")]
		public string To
		{
			get { return to; }
			set { to = value; }
		}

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

		/// <summary>
		/// Importance is the only property here whose Field attribute also names a type, the
		/// Importance enum.
		/// </summary>
		[Field("Importance", Type = typeof(Importance))]
		public Importance Importance
		{
			get { return importance; }
			set { importance = value; }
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

		/// <summary>
		/// The Guid properties start as Guid.Empty until a setter assigns them, since that is the
		/// default of an unassigned Guid field.
		/// </summary>
		[Field("Id")]
		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		[Field("BinaryFileId")]
		public Guid BinaryFileId
		{
			get { return binaryFileId; }
			set { binaryFileId = value; }
		}

		[Field("CommentId")]
		public Guid CommentId
		{
			get { return commentId; }
			set { commentId = value; }
		}

		[Field("BinaryFileDepotId")]
		public Guid BinaryFileDepotId
		{
			get { return binaryFileDepotId; }
			set { binaryFileDepotId = value; }
		}

		/// <summary>
		/// BinaryFilePath goes with BinaryFileDepotId and CommentPath goes with CommentDepotId, but
		/// each of the four is set on its own and nothing here keeps a path and its depot id in
		/// step.
		/// </summary>
		[Field("BinaryFilePath")]
		public string BinaryFilePath
		{
			get { return binaryFilePath; }
			set { binaryFilePath = value; }
		}

		[Field("CommentDepotId")]
		public Guid CommentDepotId
		{
			get { return commentDepotId; }
			set { commentDepotId = value; }
		}

		[Field("CommentPath")]
		public string CommentPath
		{
			get { return commentPath; }
			set { commentPath = value; }
		}

		[Field("OwnerId")]
		public Guid OwnerId
		{
			get { return ownerId; }
			set { ownerId = value; }
		}
	}
}
