using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Base of the stored records: the primary identity key, and the version, timestamp and
    /// removal flag that every such row carries.
    /// </summary>
    [Serializable]
    public abstract class ObjectBase
    {
        private Guid _id;
        private int _version;
        private DateTime _timestamp;
        private bool _isRemoved;

        [Field("Id", IsPrimary = true, IsIdentity = true)]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Field("Version")]
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [Field("Timestamp")]
        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [Field("IsRemoved")]
        public bool IsRemoved
        {
            get { return _isRemoved; }
            set { _isRemoved = value; }
        }
    }
}
