/*
 * Bundles an Email with its item relations, item news, attachments, a binary file path, a preview
 * file path and upload arguments, and gives the bundle value equality. The typed Equals compares
 * Email, both relation lists through EquatableUtils.IsListEqual, BinaryFilePath and
 * FileUploadArgs. GetHashCode combines those same members. Three pairs of ==/!= overloads cover
 * the EmailLong/EmailLong, EmailLong/object and object/EmailLong cases. Each one settles
 * same-reference and null cases first and only then calls Equals.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable]
	public class EmailLong : NotifiableObject, IEquatable<EmailLong>
	{
		private Email email;
		private IList<ItemRelation> m_itemRelations;
		private IList<ItemNew> m_itemNews;
		private IList<EmailAttachment> m_attachments;

		private string binaryFilePath;

		private string previewFilePath;

		private FileUploadArgs fileUploadArgs;

		public Email Email
		{
			get { return email; }
			set { email = value; }
		}

		public IList<ItemRelation> ItemRelations
		{
			get { return m_itemRelations; }
			set { m_itemRelations = value; }
		}

		public IList<ItemNew> ItemNews
		{
			get { return m_itemNews; }
			set { m_itemNews = value; }
		}

		public IList<EmailAttachment> Attachments
		{
			get { return m_attachments; }
			set { m_attachments = value; }
		}

		public string BinaryFilePath
		{
			get { return binaryFilePath; }
			set { binaryFilePath = value; }
		}

		public string PreviewFilePath
		{
			get { return previewFilePath; }
			set { previewFilePath = value; }
		}

		public FileUploadArgs FileUploadArgs
		{
			get { return fileUploadArgs; }
			set { fileUploadArgs = value; }
		}

		public bool Equals(EmailLong other)
		{
			if (object.ReferenceEquals(other, this))
				return true;
			// The cast selects operator ==(EmailLong, object). That operator tests references
			// and null before calling Equals, so this check cannot recurse back into this method.
			if (other == (object)null)
				return false;
			if (Email != other.Email)
				return false;
			if (!EquatableUtils.IsListEqual(ItemRelations, other.ItemRelations))
				return false;
			if (!EquatableUtils.IsListEqual(ItemNews, other.ItemNews))
				return false;

			if (BinaryFilePath != other.BinaryFilePath)
				return false;
			if (FileUploadArgs != other.FileUploadArgs)
				return false;
			return true;
		}

		/// <summary>
		/// Requires the exact same runtime type, so an instance of a derived class never equals a
		/// plain EmailLong here; only then does the cast to EmailLong run and the typed Equals
		/// decide.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(obj, this))
				return true;
			if (obj == null)
				return false;
			if (obj.GetType() != GetType())
				return false;
			return Equals((EmailLong)obj);
		}

		/// <summary>
		/// Combines by XOR the hashes of exactly the members the typed Equals compares; a member
		/// added to one of the two methods must be added to the other, or equal objects could hash
		/// differently.
		/// </summary>
		public override int GetHashCode()
		{
			return EquatableUtils.GetObjectHashCode(Email)
				^ EquatableUtils.GetListHashCode(ItemRelations)
				^ EquatableUtils.GetListHashCode(ItemNews)
				^ EquatableUtils.GetObjectHashCode(BinaryFilePath)
				^ EquatableUtils.GetObjectHashCode(FileUploadArgs);
		}

		/// <summary>
		/// Each == overload returns true for the same reference, including both sides null, and
		/// false when only one side is null. Only when both sides are non-null does it call Equals.
		/// </summary>
		public static bool operator ==(EmailLong obj1, EmailLong obj2)
		{
			if (object.ReferenceEquals(obj1, obj2))
				return true;
			if ((object)obj1 == null || (object)obj2 == null)
				return false;
			return obj1.Equals(obj2);
		}

		public static bool operator !=(EmailLong obj1, EmailLong obj2)
		{
			return !(obj1 == obj2);
		}

		/// <summary>
		/// With an object operand, obj1.Equals(obj2) binds to Equals(object), so the runtime-type
		/// check runs before the typed comparison.
		/// </summary>
		public static bool operator ==(EmailLong obj1, object obj2)
		{
			if (object.ReferenceEquals(obj1, obj2))
				return true;
			if ((object)obj1 == null || obj2 == null)
				return false;
			return obj1.Equals(obj2);
		}

		public static bool operator !=(EmailLong obj1, object obj2)
		{
			return !(obj1 == obj2);
		}

		public static bool operator ==(object obj1, EmailLong obj2)
		{
			if (object.ReferenceEquals(obj1, obj2))
				return true;
			if (obj1 == null || (object)obj2 == null)
				return false;
			// The operands are swapped so that Equals is always called on the EmailLong side.
			return obj2.Equals(obj1);
		}

		public static bool operator !=(object obj1, EmailLong obj2)
		{
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Starts the three lists empty, so ItemRelations, ItemNews and Attachments are never null
		/// unless a setter assigns null.
		/// </summary>
		public EmailLong()
		{
			m_itemRelations = new List<ItemRelation>();
			m_itemNews = new List<ItemNew>();
			m_attachments = new List<EmailAttachment>();
		}
	}
}
