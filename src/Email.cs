/*
 * Holds the string keys, table names and data classes for stored emails, client exchange and
 * import progress. The Field attributes on Email and EmailAttachment take their names from
 * Constants, so changing a constant changes the name a property is bound to. Email carries the
 * message data and compares by value: its equality operators check references and nulls, then
 * defer to Equals. It also writes and reads itself value by value in a fixed binary order that
 * both methods must share. The other classes are plain containers: a record bundling emails with
 * calendars and entities, and a progress report for an import.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>
    /// Nested classes group field keys per stored item, and the top-level constants name the
    /// tables. Several groups reuse the same string, such as BinaryFileId or EntityId, so a key
    /// only has meaning together with the table it is used against.
    /// </summary>
    public class Constants
    {
        public class EmailConstants
        {
            public const string IndexUpdate = "IndexUpdate";
            public const string Subject = "Subject";
            public const string BinaryFileId = "BinaryFileId";
            public const string PreviewFileId = "PreviewFileId";
            /// <summary>
            /// The stored name differs from the property name: From maps to "EmailFrom", and
            /// FromName, To and ToName carry the same prefix, so a query built from property names
            /// would not match these fields.
            /// </summary>
            public const string From = "EmailFrom";
            public const string FromName = "EmailFromName";
            public const string To = "EmailTo";
            public const string ToName = "EmailToName";
            public const string Size = "Size";
            public const string HasAttachment = "HasAttachment";
            public const string Importance = "Importance";
            public const string MessageId = "MessageId";
            public const string ObjectPath = "ObjectPath";
            public const string CommentObjectPath = "CommentObjectPath";
            public const string CommentId = "CommentId";
            public const string CalendarUID = "CalendarUID";
            public const string SentOn = "SentOn";
            public const string OwnerId = "OwnerId";
        }

        public class EmailAttachmentConstants
        {
            public const string EmailId = "EmailId";
            public const string BinaryFileId = "BinaryFileId";
            public const string Name = "Name";
            public const string Size = "Size";
        }

        public class EmailHeaderConstants
        {
            public const string EmailId = "EmailId";
            public const string OutlookEntryId = "OutlookEntryId";
            public const string UserId = "UserId";
            public const string LastSyncExternal = "LastSyncExternal";
            public const string LastSync = "LastSync";
            public const string IsDeleted = "IsDeleted";
            public const string Type = "Type";
            public const string OutlookFolderId = "OutlookFolderId";
            public const string OutlookStoreId = "OutlookStoreId";
        }

        /// <summary>
        /// Repeats most Email keys with identical strings. It lacks IndexUpdate, PreviewFileId,
        /// ObjectPath, CommentObjectPath and OwnerId, and adds the four ItemNew-prefixed keys.
        /// </summary>
        public class EmailUserConstants
        {
            public const string Subject = "Subject";
            public const string BinaryFileId = "BinaryFileId";
            public const string From = "EmailFrom";
            public const string FromName = "EmailFromName";
            public const string To = "EmailTo";
            public const string ToName = "EmailToName";
            public const string Size = "Size";
            public const string HasAttachment = "HasAttachment";
            public const string Importance = "Importance";
            public const string MessageId = "MessageId";
            public const string CommentId = "CommentId";
            public const string CalendarUID = "CalendarUID";
            public const string SentOn = "SentOn";

            /// <summary>
            /// The Email(EmailUser) constructor fills Email.Direction from the matching
            /// ItemNewDirection property.
            /// </summary>
            public const string ItemNewDirection = "ItemNewDirection";
            public const string ItemNewIsKnown = "ItemNewIsKnown";
            public const string ItemNewIsRead = "ItemNewIsRead";
            public const string ItemNewTimestamp = "ItemNewTimestamp";
        }

        public class EmailIndexConstants
        {
            public const string BinaryFileDepotId = "BinaryFileDepotId";
            public const string BinaryFilePath = "BinaryFilePath";
            public const string CommentDepotId = "CommentDepotId";
            public const string CommentPath = "CommentPath";
        }

        public const string EmailTable = "Email";
        public const string EmailAttachmentTable = "EmailAttachment";
        public const string EmailHeaderTable = "EmailHeader";

        public class BulkEmailConstants
        {
            public const string Total = "Total";
            public const string Pending = "Pending";
            public const string Succeed = "Succeed";
            public const string Readed = "Readed";
            public const string Replied = "Replied";
            public const string Responsived = "Responsived";

            public const string Label = "Label";

            public const string EntityType = "EntityType";
            public const string EntityId = "EntityId";

            public const string OwnerId = "OwnerId";
        }

        public class BulkEmailSentConstants
        {
            public const string IsPending = "IsPending";
            public const string EmailId = "EmailId";
            public const string BulkEmailId = "BulkEmailId";
            public const string ThreadId = "ThreadId";
            public const string EntityType = "EntityType";
            public const string EntityId = "EntityId";
            public const string IsSendOut = "IsSendOut";
            public const string IsRead = "IsRead";
            public const string IsReply = "IsReply";
            public const string IndexUpdate = "IndexUpdate";
            public const string Timestamp = "Timestamp";
        }

        public const string BulkEmailTable = "BulkEmail";
        public const string BulkEmailSentTable = "BulkEmailSent";

        public class BulkEmailSentIndexConstants
        {
            /// <summary>
            /// Unlike the prefixed keys beside it, this one is the plain string "Id".
            /// </summary>
            public const string BulkEmailSentId = "Id";
            public const string BulkEmailLabel = "BulkEmailLabel";
            public const string BulkEmailEntityId = "BulkEmailEntityId";
            public const string BulkEmailEntityType = "BulkEmailEntityType";
        }
    }

    /// <summary>
    /// Sixteen values take part in equality and hashing. PreviewFileId, OwnerId and the base-class
    /// Version, Timestamp and IsRemoved are left out of both. The binary form carries every stored
    /// value except OwnerId.
    /// </summary>
    [Item("Email", true)]
    [DataContract]
    [BinaryClass]
    [Serializable]
    public sealed class Email : ObjectBase, IEquatable<Email>, IIndexItem, ICustomBinarySerializable, IOwnerItem, IOwnerBase
    {
        private string _subject;
        private DateTime _sentOn;
        private Guid _binaryFileId;
        private Guid _previewFileId;
        private string _from;
        private string _fromName;
        private string _to;
        private string _toName;
        private long _size;
        private bool _hasAttachment;
        private Importance _importance;
        private string _messageId;
        private Guid _commentId;
        private string _calendarUID;
        private ItemDirection _direction;
        private Guid _ownerId;
        private DBIndexUpdateMethod _indexUpdate;

        /// <summary>
        /// Every new Email starts with IndexUpdate set to All, and the EmailUser constructor chains
        /// here, so copies start the same way.
        /// </summary>
        public Email()
            : base()
        {
            IndexUpdate = DBIndexUpdateMethod.All;
        }

        /// <summary>
        /// Copies an EmailUser value by value. PreviewFileId is not copied and stays Guid.Empty,
        /// IndexUpdate keeps All from the chained constructor, and Direction is taken from
        /// ItemNewDirection. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public Email(EmailUser email) : this()
        {
            Id = email.Id;
            Subject = email.Subject;
            SentOn = email.SentOn;
            BinaryFileId = email.BinaryFileId;
            From = email.From;
            FromName = email.FromName;
            To = email.To;
            ToName = email.ToName;
            Size = email.Size;
            HasAttachment = email.HasAttachment;
            Importance = email.Importance;
            MessageId = email.MessageId;
            CommentId = email.CommentId;
            CalendarUID = email.CalendarUID;
            Timestamp = email.Timestamp;
            OwnerId = email.OwnerId;
            IsRemoved = email.IsRemoved;
            Version = email.Version;
            Direction = email.ItemNewDirection;
        }

        [Field(Constants.EmailConstants.Subject)]
        [DataMember]
        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        [Field(Constants.EmailConstants.SentOn)]
        [DataMember]
        public DateTime SentOn
        {
            get
            {
                return _sentOn;
            }
            set
            {
                _sentOn = value;
            }
        }

        [Field(Constants.EmailConstants.BinaryFileId)]
        [DataMember]
        public Guid BinaryFileId
        {
            get
            {
                return _binaryFileId;
            }
            set
            {
                _binaryFileId = value;
            }
        }

        [Field(Constants.EmailConstants.PreviewFileId)]
        [DataMember]
        public Guid PreviewFileId
        {
            get
            {
                return _previewFileId;
            }
            set
            {
                _previewFileId = value;
            }
        }

        [Field(Constants.EmailConstants.From)]
        [DataMember]
        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
            }
        }

        [Field(Constants.EmailConstants.FromName)]
        [DataMember]
        public string FromName
        {
            get
            {
                return _fromName;
            }
            set
            {
                _fromName = value;
            }
        }

        [Field(Constants.EmailConstants.To)]
        [DataMember]
        public string To
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }

        [Field(Constants.EmailConstants.ToName)]
        [DataMember]
        public string ToName
        {
            get
            {
                return _toName;
            }
            set
            {
                _toName = value;
            }
        }

        [Field(Constants.EmailConstants.Size)]
        [DataMember]
        public long Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        [Field(Constants.EmailConstants.HasAttachment)]
        [DataMember]
        public bool HasAttachment
        {
            get
            {
                return _hasAttachment;
            }
            set
            {
                _hasAttachment = value;
            }
        }

        [Field(Constants.EmailConstants.Importance, Type = typeof(Importance))]
        [DataMember]
        public Importance Importance
        {
            get
            {
                return _importance;
            }
            set
            {
                _importance = value;
            }
        }

        [Field(Constants.EmailConstants.MessageId)]
        [DataMember]
        public string MessageId
        {
            get
            {
                return _messageId;
            }
            set
            {
                _messageId = value;
            }
        }

        [Field(Constants.EmailConstants.CommentId)]
        [DataMember]
        public Guid CommentId
        {
            get
            {
                return _commentId;
            }
            set
            {
                _commentId = value;
            }
        }

        [Field(Constants.EmailConstants.CalendarUID)]
        [DataMember]
        public string CalendarUID
        {
            get
            {
                return _calendarUID;
            }
            set
            {
                _calendarUID = value;
            }
        }

        /// <summary>
        /// Unlike the other stored properties it has no Field attribute, yet it still counts in
        /// equality, hashing and the binary form.
        /// </summary>
        [DataMember]
        public ItemDirection Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                _direction = value;
            }
        }

        [Field(Constants.EmailConstants.OwnerId)]
        [DataMember]
        public Guid OwnerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                _ownerId = value;
            }
        }

        /// <summary>
        /// Returns true only when all sixteen values match. Strings go through string ==, which is
        /// ordinal and case-sensitive, so "A@x" and "a@x" differ, and a null string equals only
        /// another null.
        /// </summary>
        public bool Equals(Email other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // This selects operator ==(Email, Email). That operator tests both sides through
            // object casts before calling Equals, so this check cannot recurse back into this
            // method.
            if (other == null)
            {
                return false;
            }
            // SentOn uses DateTime ==, which compares ticks and ignores Kind, so a Utc and a Local
            // value holding the same ticks count as equal.
            return HasAttachment == other.HasAttachment && BinaryFileId == other.BinaryFileId && CalendarUID == other.CalendarUID
                && CommentId == other.CommentId && Id == other.Id && From == other.From && FromName == other.FromName && Importance == other.Importance
                && MessageId == other.MessageId && Size == other.Size && Subject == other.Subject && SentOn == other.SentOn
                && To == other.To && ToName == other.ToName && IndexUpdate == other.IndexUpdate && Direction == other.Direction;
        }

        [Field(Constants.EmailConstants.IndexUpdate, Type = typeof(DBIndexUpdateMethod))]
        [DataMember]
        public DBIndexUpdateMethod IndexUpdate
        {
            get
            {
                return _indexUpdate;
            }
            set
            {
                _indexUpdate = value;
            }
        }
        

        /// <summary>
        /// The exact runtime type must be Email before the cast, so the cast below cannot throw.
        /// Any other type, including an EmailUser with the same data, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // Because the argument is cast to Email, this call binds to the typed overload above
            // rather than to itself.
            return Equals((Email)obj);
        }

        /// <summary>
        /// Builds one string from the same sixteen values Equals compares and hashes it, so equal
        /// Emails yield equal strings and equal hashes. A null string formats as empty, so a
        /// CalendarUID of null and one of "" hash alike while Equals still tells them apart, which
        /// a hash allows. SentOn is formatted with the current culture, so changing culture between
        /// calls changes the hash of an unchanged object.
        /// </summary>
        public override int GetHashCode()
        {
            return string.Format(
                @"HasAttachment={0}&BinaryFileId={1}&CalendarUID={2}&CommentId={3}&Id={4}&From={5}&FromName={6}&Importance={7}&MessageId={8}&Size={9}&Subject={10}&SentOn={11}&To={12}&ToName={13}&IndexUpdate={14}&Direction={15}",
                HasAttachment, BinaryFileId, CalendarUID, CommentId, Id, From, FromName, Importance, MessageId, Size, Subject, SentOn, To, ToName, IndexUpdate, Direction
                ).GetHashCode();
        }

        /// <summary>
        /// The first check also covers both sides being null. The (object) casts make the null
        /// tests plain reference comparisons instead of re-entering this operator.
        /// </summary>
        public static bool operator ==(Email obj1, Email obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((object)obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Each inequality operator negates its matching == overload, so both always agree.
        /// </summary>
        public static bool operator !=(Email obj1, Email obj2)
        {
            return (obj1 == obj2) == false;
        }

        /// <summary>
        /// Chosen when the right side is typed object. It calls Equals(object) on obj1, which
        /// returns false unless obj2 is exactly an Email.
        /// </summary>
        public static bool operator ==(Email obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((object)obj1 == null || obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(Email obj1, object obj2)
        {
            return (obj1 == obj2) == false;
        }

        /// <summary>
        /// Mirrors the operator above with the Email on the right. It calls obj2.Equals so that the
        /// Email's own Equals decides, even though the left side is only typed object.
        /// </summary>
        public static bool operator ==(object obj1, Email obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, Email obj2)
        {
            return (obj1 == obj2) == false;
        }

        /// <summary>
        /// Writes the base values first and then the Email values. SetDataFrom must read them back
        /// in the same order, one for one, so adding, removing or reordering a write here without
        /// the same change there shifts every later read. Each enum is written as a single byte
        /// through an unchecked cast, so a value above 255 would be truncated. OwnerId is not
        /// written and comes back as Guid.Empty after a round trip.
        /// </summary>
        public void WriteDataTo(CustomBinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(Version);
            writer.Write(Timestamp);
            writer.Write(IsRemoved);
            writer.Write((byte)Importance);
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
            writer.Write((byte)IndexUpdate);
            writer.Write(PreviewFileId);
            writer.Write((byte)Direction);
        }

        /// <summary>
        /// Reads in exactly the order WriteDataTo wrote. Each byte is cast to its enum without a
        /// range check, so a byte that matches no member yields an unnamed enum value rather than
        /// an error.
        /// </summary>
        public void SetDataFrom(CustomBinaryReader reader)
        {
            Id = reader.ReadGuid();
            Version = reader.ReadInt32();
            Timestamp = reader.ReadDateTime();
            IsRemoved = reader.ReadBoolean();
            Importance = (Importance)reader.ReadByte();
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
            IndexUpdate = (DBIndexUpdateMethod)reader.ReadByte();
            PreviewFileId = reader.ReadGuid();
            Direction = (ItemDirection)reader.ReadByte();
        }
    }

    /// <summary>
    /// A stored row holding an email id, a binary file id, a size and a name. Unlike Email, it
    /// declares no equality members and no binary read or write methods.
    /// </summary>
    [Item("EmailAttachment", true)]
    [Serializable]
    public class EmailAttachment : ObjectBase
    {
        private Guid _emailId;
        private Guid _binaryFileId;
        private long _size;
        private string _name;

        [Field(Constants.EmailAttachmentConstants.EmailId)]
        public Guid EmailId
        {
            get
            {
                return _emailId;
            }
            set
            {
                _emailId = value;
            }
        }

        [Field(Constants.EmailAttachmentConstants.BinaryFileId)]
        public Guid BinaryFileId
        {
            get
            {
                return _binaryFileId;
            }
            set
            {
                _binaryFileId = value;
            }
        }

        [Field(Constants.EmailAttachmentConstants.Size)]
        public long Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        [Field(Constants.EmailAttachmentConstants.Name)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }

    /// <summary>
    /// Bundles a list of items with a list of entities. The constructor keeps the references it is
    /// given rather than copies, so later changes the caller makes to either list show through, and
    /// null is accepted for both.
    /// </summary>
    [DataContract]
    [Serializable]
    public class EmailClientRecord
    {
        private List<EmailClientRecordItem> _items;
        private IList<Entity> _entities;

        public EmailClientRecord(List<EmailClientRecordItem> items, IList<Entity> entities)
        {
            Items = items;
            Entities = entities;
        }

        [DataMember]
        public List<EmailClientRecordItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        [DataMember]
        public IList<Entity> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }
    }

    /// <summary>
    /// Holds up to three related objects for one item. Nothing here sets any of them, so each may
    /// be null and readers must check.
    /// </summary>
    [DataContract]
    [Serializable]
    public class EmailClientRecordItem
    {
        /// <summary>
        /// The field is named _event but backs the Calendar property. Its type is written as
        /// Calendar.Calendar, meaning the class in the sibling Calendar namespace.
        /// </summary>
        private Calendar.Calendar _event;
        private Email _email;
        private ItemNew _itemNew;

        [DataMember]
        public Calendar.Calendar Calendar
        {
            get { return _event; }
            set { _event = value; }
        }

        [DataMember]
        public Email Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [DataMember]
        public ItemNew ItemNew
        {
            get { return _itemNew; }
            set { _itemNew = value; }
        }
    }

    /// <summary>
    /// Carries the counts, message and completion flag of an email import. Nothing here ties the
    /// counts together, so Successful plus Failed can differ from Total unless the code filling it
    /// keeps them in step.
    /// </summary>
    [DataContract]
    [Serializable]
    public class EmailImportProgressRecord
    {
        private int _successful;
        private int _failed;
        private int _total;
        private string _message;
        /// <summary>
        /// Nothing here derives Complete from the counts; it changes only when it is set directly.
        /// </summary>
        private bool _complete;
        private EmailImportProgressRecordType _emailImportProgressRecordType;

        [DataMember]
        public int Successful
        {
            get { return _successful; }
            set { _successful = value; }
        }

        [DataMember]
        public int Failed
        {
            get { return _failed; }
            set { _failed = value; }
        }

        [DataMember]
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public bool Complete
        {
            get { return _complete; }
            set { _complete = value; }
        }

        [DataMember]
        public EmailImportProgressRecordType EmailImportProgressRecordType
        {
            get { return _emailImportProgressRecordType; }
            set { _emailImportProgressRecordType = value; }
        }
    }
}
