/*
 * Describes one sent message of a bulk email together with that bulk email's label, entity type
 * and entity id, along with its own ids, thread, timestamp and sent, read and replied flags. It
 * has no base class and declares its own Id, marked primary and identity, and its own Timestamp.
 * The constructor sets IndexUpdate to Insert and EntityType to Email. Equals compares every
 * property except EmailId, and GetHashCode mixes the same properties, so the two stay consistent.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    [Item]
    public class BulkEmailSentIndex : IEquatable<BulkEmailSentIndex>
    {
        #region Members

        /// <summary>
        /// The private backing fields carry the [Field] mapping names. The auto-properties
        /// BulkEmailEntityType, EntityType and IndexUpdate carry their own attributes instead.
        /// </summary>
        [Field(FieldName = "Id", IsPrimary=true, IsIdentity = true)]
        private Guid m_id;

        /// <summary>
        /// This is distinct from m_entityId below, and Equals and GetHashCode compare the two
        /// separately.
        /// </summary>
        [Field(FieldName = "BulkEmailEntityId")]
        private Guid m_bulkEmailEntityId;

        [Field(FieldName = "BulkEmailLabel")]
        private string m_bulkEmailLabel;

        [Field(FieldName = "EmailId")]
        private Guid m_emailId;

        [Field(FieldName = "EntityId")]
        private Guid m_entityId;

        [Field(FieldName = "IsRead")]
        private bool m_isRead;

        [Field(FieldName = "IsReply")]
        private bool m_isReply;

        [Field(FieldName = "IsSendOut")]
        private bool m_isSendOut;

        [Field(FieldName = "ThreadId")]
        private string m_threadId;

        [Field(FieldName = "Timestamp")]
        private DateTime m_timestamp;

        #endregion

        #region Constructors

        /// <summary>
        /// These defaults match BulkEmailSent's constructor, and BulkEmailEntityType is left at its
        /// enum default.
        /// </summary>
        public BulkEmailSentIndex()
        {
            IndexUpdate = DBIndexUpdateMethod.Insert;
            EntityType = EntityType.Email;
        }

        #endregion

        #region Public Members

        public Guid Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string BulkEmailLabel
        {
            get { return m_bulkEmailLabel; }
            set { m_bulkEmailLabel = value; }
        }

        public string ThreadId
        {
            get { return m_threadId; }
            set { m_threadId = value; }
        }

        /// <summary>
        /// Paired with BulkEmailEntityId: the two are the last checks in Equals and the last two
        /// terms of the hash.
        /// </summary>
        [Field(FieldName = "BulkEmailEntityType", Type = typeof(EntityType))]
        public EntityType BulkEmailEntityType { get; set; }

        public Guid BulkEmailEntityId
        {
            get { return m_bulkEmailEntityId; }
            set { m_bulkEmailEntityId = value; }
        }

        [Field(FieldName = "EntityType", Type = typeof(EntityType))]
        public EntityType EntityType { get; set; }

        public Guid EntityId
        {
            get { return m_entityId; }
            set { m_entityId = value; }
        }

        public bool IsSendOut
        {
            get { return m_isSendOut; }
            set { m_isSendOut = value; }
        }

        public bool IsRead
        {
            get { return m_isRead; }
            set { m_isRead = value; }
        }

        public bool IsReply
        {
            get { return m_isReply; }
            set { m_isReply = value; }
        }

        public DateTime Timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }

        [Field(FieldName = "IndexUpdate", Type = typeof(DBIndexUpdateMethod))]
        public DBIndexUpdateMethod IndexUpdate { get; set; }

        public Guid EmailId
        {
            get { return m_emailId; }
            set { m_emailId = value; }
        }

        /// <summary>
        /// The nested ifs form a single AND chain, and any mismatch falls through to return false.
        /// Labels and ThreadIds go through the static object.Equals, so two nulls are equal and a
        /// null never throws. BulkEmailEntityId is checked last and decides the result once
        /// everything else matches.
        /// </summary>
        public bool Equals(BulkEmailSentIndex other)
        {
            if (ReferenceEquals(other, this)) return true;
            if (other == null) return false;
            if (other.Id == Id &&
                Equals(other.BulkEmailLabel, BulkEmailLabel) &&
                other.EntityId == EntityId &&
                other.EntityType == EntityType &&
                other.IndexUpdate == IndexUpdate)
                if (other.IsRead.Equals(IsRead))
                    if (other.IsReply.Equals(IsReply))
                        if (other.IsSendOut.Equals(IsSendOut) &&
                            Equals(other.ThreadId, ThreadId))
                            if (other.Timestamp.Equals(Timestamp) &&
                                other.BulkEmailEntityType == BulkEmailEntityType)
                                return other.BulkEmailEntityId == BulkEmailEntityId;
            return false;
        }

        #endregion

        #region Override

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (obj == null) return false;
            if (obj.GetType() != GetType()) return false;
            return Equals((BulkEmailSentIndex)obj);
        }

        /// <summary>
        /// Mixes the twelve properties Equals compares, in the same order, using 397
        /// multiply-and-xor, and null strings add 0. Example: if Id hashed to 1 and BulkEmailLabel
        /// is null, the second step yields 1*397 ^ 0 = 397.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = Id.GetHashCode();
                hashCode = (hashCode * 397) ^ (BulkEmailLabel != null ? BulkEmailLabel.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ EntityId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityType.GetHashCode();
                hashCode = (hashCode * 397) ^ IndexUpdate.GetHashCode();
                hashCode = (hashCode * 397) ^ IsRead.GetHashCode();
                hashCode = (hashCode * 397) ^ IsReply.GetHashCode();
                hashCode = (hashCode * 397) ^ IsSendOut.GetHashCode();
                hashCode = (hashCode * 397) ^ (ThreadId != null ? ThreadId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Timestamp.GetHashCode();
                hashCode = (hashCode * 397) ^ BulkEmailEntityType.GetHashCode();
                hashCode = (hashCode * 397) ^ BulkEmailEntityId.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal, so only two distinct non-null instances
        /// reach Equals.
        /// </summary>
        public static bool operator ==(BulkEmailSentIndex obj1, BulkEmailSentIndex obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || (object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailSentIndex obj1, BulkEmailSentIndex obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(BulkEmailSentIndex obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailSentIndex obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// The arguments are swapped so the typed side runs Equals(object), which returns false for
        /// any other runtime type.
        /// </summary>
        public static bool operator ==(object obj1, BulkEmailSentIndex obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (obj1 == null || (object)obj2 == null) return false;
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, BulkEmailSentIndex obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
