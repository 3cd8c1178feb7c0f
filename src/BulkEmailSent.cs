/*
 * Records one message sent as part of a bulk email: which bulk email, thread, entity and email it
 * belongs to, with flags for pending, sent, read and replied. It extends ObjectBase, from which Id
 * and Timestamp come, and is marked IIndexItem. New instances start with EntityType Email and
 * IndexUpdate Insert. Equals covers every property declared here except EmailId, plus the
 * inherited Id and Timestamp. GetHashCode mixes the same set in the same order.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    [Item("BulkEmailSent", true, new string[] { })]
    public class BulkEmailSent : ObjectBase, IEquatable<BulkEmailSent>, IIndexItem
    {
        #region Members

        [Field(FieldName="BulkEmailId")]
        public Guid BulkEmailId { get; set; }

        [Field(FieldName="ThreadId")]
        public string ThreadId { get; set; }

        [Field(FieldName = "EntityType", Type = typeof(EntityType))]
        public EntityType EntityType { get; set; }

        [Field(FieldName="EntityId")]
        public Guid EntityId { get; set; }
        
        [Field(FieldName="IsPending")]
        public bool IsPending { get; set; }
        
        [Field(FieldName="IsSendOut")]
        public bool IsSendOut { get; set; }
        
        [Field(FieldName="IsRead")]
        public bool IsRead { get; set; }

        [Field(FieldName="IsReply")]
        public bool IsReply { get; set; }

        [Field(FieldName = "EmailId")]
        public Guid EmailId { get; set; }

        public bool Equals(BulkEmailSent other)
        {
            if (ReferenceEquals(other, this)) return true;
            if (other == null) return false;
            
            // The nested ifs act as one chain of ANDs: the first mismatch falls through to return
            // false, and true is reached only when Timestamp also matches. IndexUpdate is compared
            // too, so two otherwise identical records with different update methods are unequal.
            if (other.Id == Id &&
                other.BulkEmailId == BulkEmailId &&
                other.EntityId == EntityId &&
                other.EntityType == EntityType &&
                other.IndexUpdate == IndexUpdate)
                if (other.IsRead.Equals(IsRead))
                    if (other.IsReply.Equals(IsReply))
                        if (other.IsSendOut.Equals(IsSendOut))
                            if (other.IsPending.Equals(IsPending) &&
                                Equals(other.ThreadId, ThreadId))
                                return other.Timestamp.Equals(Timestamp);
            return false;
        }

        // The constructor sets IndexUpdate to Insert. Because Equals and GetHashCode include it,
        // changing it changes the object's equality and hash.
        [Field(FieldName = "IndexUpdate", Type = typeof(DBIndexUpdateMethod))]
        public DBIndexUpdateMethod IndexUpdate { get; set; }

        #endregion

        #region Constructors

        // Without these, EntityType and IndexUpdate would hold their enum defaults. Callers that
        // need another kind of entity must overwrite EntityType after construction.
        public BulkEmailSent()
        {
            EntityType = EntityType.Email;
            IndexUpdate = DBIndexUpdateMethod.Insert;
        }

        #endregion

        #region Override

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (obj == null) return false;
            if (obj.GetType() != GetType()) return false;
            return Equals((BulkEmailSent)obj);
        }

        // unchecked lets each multiply by 397 wrap on overflow. A null ThreadId adds 0, which
        // matches Equals, where two null ThreadIds are equal.
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = Id.GetHashCode();
                hashCode = (hashCode * 397) ^ BulkEmailId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityType.GetHashCode();
                hashCode = (hashCode * 397) ^ IndexUpdate.GetHashCode();
                hashCode = (hashCode*397) ^ IsRead.GetHashCode();
                hashCode = (hashCode * 397) ^ IsReply.GetHashCode();
                hashCode = (hashCode * 397) ^ IsSendOut.GetHashCode();
                hashCode = (hashCode * 397) ^ IsPending.GetHashCode();
                hashCode = (hashCode * 397) ^ (ThreadId != null ? ThreadId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Timestamp.GetHashCode();

                return hashCode;
            }
        }

        public static bool operator ==(BulkEmailSent obj1, BulkEmailSent obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || (object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailSent obj1, BulkEmailSent obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(BulkEmailSent obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmailSent obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        // The arguments are swapped so the BulkEmailSent side runs Equals(object), which requires
        // the exact same runtime type and returns false for any other object.
        public static bool operator ==(object obj1, BulkEmailSent obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (obj1 == null || (object)obj2 == null) return false;
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, BulkEmailSent obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
