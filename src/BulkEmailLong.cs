/*
 * Holds a summary row for one bulk email: its identity, owner, entity link, label and time, plus
 * delivery and response counters. The stored counters are Total, Pending, Succeed, Readed, Replied
 * and Responsived. Failed and UnResponsived are worked out from them on each read and have no
 * [Field] mapping. Unlike BulkEmail it has no base class and declares its own Id field, marked
 * primary and identity. Equality and hashing use only BulkEmailId, EntityId, EntityType and Label,
 * so the counters and Timestamp do not affect them.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    [Item]
    public class BulkEmailLong : IEquatable<BulkEmailLong>
    {
        #region Members

        /// <summary>
        /// This field is stored under the name Id but exposed as BulkEmailId, and the Equals and
        /// GetHashCode below key on it.
        /// </summary>
        [Field(FieldName = "Id", IsPrimary = true, IsIdentity = true)]
        private Guid m_bulkEmailId;

        [Field(FieldName = "EntityId")]
        private Guid m_entityId;

        [Field(FieldName = "Label")]
        private string m_label;

        [Field(FieldName = "Timestamp")]
        private DateTime m_timestamp;

        [Field(FieldName = "Total")]
        private int m_total;

        [Field(FieldName = "Pending")]
        private int m_pending;

        [Field(FieldName = "Succeed")]
        private int m_succeed;

        [Field(FieldName = "Readed")]
        private int m_readed;

        [Field(FieldName = "Replied")]
        private int m_replied;

        [Field(FieldName = "Responsived")]
        private int m_responsived;

        [Field(FieldName = "OwnerId")]
        private Guid m_ownerId;

        #endregion

        #region Public Members

        /// <summary>
        /// unique Long Id
        /// </summary>
        public Guid BulkEmailId
        {
            get { return m_bulkEmailId; }
            set { m_bulkEmailId = value; }
        }

        /// <summary>
        /// Refer to User Id
        /// </summary>
        public Guid OwnerId
        {
            get { return m_ownerId; }
            set { m_ownerId = value; }
        }

        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        /// <summary>
        /// EntityType is an auto-property, so its [Field] sits on the property itself rather than
        /// on a backing field.
        /// </summary>
        [Field(FieldName = "EntityType", Type = typeof(EntityType))]
        public EntityType EntityType { get; set; }

        public Guid EntityId
        {
            get { return m_entityId; }
            set { m_entityId = value; }
        }

        public DateTime Timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }

        public int Total
        {
            get { return m_total; }
            set { m_total = value; }
        }

        public int Pending
        {
            get { return m_pending; }
            set { m_pending = value; }
        }

        public int Succeed
        {
            get { return m_succeed; }
            set { m_succeed = value; }
        }

        /// <summary>
        /// Whatever is neither pending nor succeeded counts as failed, clamped at zero. Example:
        /// Total 10, Pending 3 and Succeed 5 give 2. If the counters drift to Succeed 9, 10-3-9 =
        /// -2 becomes 0.
        /// </summary>
        public int Failed
        {
            get { return Math.Max(0, Total - Pending - Succeed); }
        }

        public int Readed
        {
            get { return m_readed; }
            set { m_readed = value; }
        }

        public int Replied
        {
            get { return m_replied; }
            set { m_replied = value; }
        }

        public int Responsived
        {
            get { return m_responsived; }
            set { m_responsived = value; }
        }

        /// <summary>
        /// Counts succeeded sends that have no response, clamped at zero. Example: Succeed 5 and
        /// Responsived 2 give 3, while Responsived 7 gives 0 rather than -2.
        /// </summary>
        public int UnResponsived
        {
            get { return Math.Max(0, Succeed - Responsived); }
        }

        #endregion

        #region Override

        /// <summary>
        /// Two summaries with the same identity fields but different counters or Timestamp are
        /// equal. other == null uses this type's == operator, which answers for null without
        /// calling back into Equals.
        /// </summary>
        public bool Equals(BulkEmailLong other)
        {
            if (ReferenceEquals(other, this)) return true;
            if (other == null) return false;
            return other.BulkEmailId == BulkEmailId && other.EntityId == EntityId && Equals(other.EntityType, EntityType) && Equals(other.Label, Label);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (obj == null) return false;
            if (obj.GetType() != GetType()) return false;
            return Equals((BulkEmailLong)obj);
        }

        /// <summary>
        /// Uses the same 397 multiply-and-xor scheme as the other email types, over exactly the
        /// fields Equals compares, so equal objects share a hash. unchecked lets the product wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = BulkEmailId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityType.GetHashCode();
                hashCode = (hashCode * 397) ^ (Label != null ? Label.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(BulkEmailLong obj1, BulkEmailLong obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || (object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailLong obj1, BulkEmailLong obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(BulkEmailLong obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailLong obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// The arguments are swapped so that the non-null BulkEmailLong runs Equals(object), which
        /// rejects any other runtime type.
        /// </summary>
        public static bool operator ==(object obj1, BulkEmailLong obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (obj1 == null || (object)obj2 == null) return false;
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, BulkEmailLong obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
