/*
 * Defines a stored bulk-email record that ties a label and an owner to one entity, named by
 * EntityId and EntityType, on top of the ObjectBase base class. The [Field] attributes give each
 * stored member its mapping name. Equality and hashing use the inherited Id plus EntityId,
 * EntityType and Label. When both sides are non-null, the operator overloads call Equals, so ==,
 * != and Equals agree.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    [Item("BulkEmail", true, new string[] { })]
    public class BulkEmail : ObjectBase, IEquatable<BulkEmail>
    {
        #region Members

        // The mapping names sit on the private backing fields, and the public properties below
        // only read and write these fields.
        [Field(FieldName = "EntityId")]
        private Guid m_entityId;

        [Field(FieldName = "Label")]
        private string m_label;

        [Field(FieldName = "OwnerId")]
        private Guid m_ownerId;

        #endregion

        #region Public Members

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

        [Field(FieldName = "EntityType", Type = typeof(EntityType))]
        public EntityType EntityType { get; set; }

        public Guid EntityId
        {
            get { return m_entityId; }
            set { m_entityId = value; }
        }

        #endregion

        #region Override

        // other == null binds to this type's == operator, which returns true for a null reference
        // before it would call Equals, so the two never loop. OwnerId takes no part, so two
        // records that differ only in owner are equal.
        public bool Equals(BulkEmail other)
        {
            if (ReferenceEquals(other, this)) return true;
            if (other == null) return false;
            return other.Id == Id && other.EntityId == EntityId && Equals(other.EntityType, EntityType) && Equals(other.Label, Label);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (obj == null) return false;
            if (obj.GetType() != GetType()) return false;
            return Equals((BulkEmail)obj);
        }

        // unchecked lets the multiply wrap on overflow instead of throwing in a checked build.
        // Example: if Id hashed to 1 and EntityId to 2, the second step gives 1*397 ^ 2 = 399. It
        // uses exactly the fields Equals compares, so equal records hash alike.
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = Id.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityId.GetHashCode();
                hashCode = (hashCode * 397) ^ EntityType.GetHashCode();
                hashCode = (hashCode * 397) ^ (Label != null ? Label.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(BulkEmail obj1, BulkEmail obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || (object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmail obj1, BulkEmail obj2)
        {
            return !(obj1 == obj2);
        }

        // The mixed overloads let a BulkEmail be compared with an object-typed value. Non-null
        // pairs go to Equals(object), which returns false unless the runtime types match exactly.
        public static bool operator ==(BulkEmail obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(BulkEmail obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(object obj1, BulkEmail obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (obj1 == null || (object)obj2 == null) return false;
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, BulkEmail obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
