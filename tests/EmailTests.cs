/*
 * Unit tests for the two wire forms of the e-mail records and for their equality. NewEmail fills
 * an Email with distinct values. RoundTrip writes a record through CustomBinaryWriter and reads it
 * into a fresh instance with CustomBinaryReader, and DataContractRoundTrip does the same through
 * DataContractSerializer. The facts then check which fields each form carries, how an Email is
 * built from an EmailUser, and which fields equality and hashing ignore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Utils.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Email.Tests
{
    public class EmailTests
    {
        private static Email NewEmail()
        {
            Email email = new Email();
            email.Id = Guid.NewGuid();
            email.Version = 3;
            // Timestamp has Utc kind and SentOn has Local kind, so the round trip can show that
            // the Kind survives ToBinary and FromBinary.
            email.Timestamp = new DateTime(2026, 5, 1, 8, 30, 0, DateTimeKind.Utc);
            email.Subject = "Quarterly report";
            email.SentOn = new DateTime(2026, 5, 1, 8, 0, 0, DateTimeKind.Local);
            email.BinaryFileId = Guid.NewGuid();
            email.PreviewFileId = Guid.NewGuid();
            email.From = "ann@example.com";
            email.FromName = "Ann";
            email.To = "bob@example.com";
            email.ToName = "Bob";
            // The size is above int.MaxValue, so it would not survive a 32-bit write.
            email.Size = 5000000000L;
            email.HasAttachment = true;
            email.Importance = Importance.Low;
            email.MessageId = "<1@example.com>";
            email.CommentId = Guid.NewGuid();
            email.CalendarUID = "uid-1";
            email.Direction = ItemDirection.Outgoing;
            email.IndexUpdate = DBIndexUpdateMethod.Update;
            email.OwnerId = Guid.NewGuid();
            return email;
        }

        private static T RoundTrip<T>(ICustomBinarySerializable source) where T : ICustomBinarySerializable, new()
        {
            MemoryStream stream = new MemoryStream();
            source.WriteDataTo(new CustomBinaryWriter(stream));
            stream.Position = 0;
            T copy = new T();
            CustomBinaryReader reader = new CustomBinaryReader(stream);
            copy.SetDataFrom(reader);
            // Ending exactly at the stream's end catches a SetDataFrom that reads fewer fields
            // than WriteDataTo wrote; reading too many would instead throw at end of stream.
            Assert.Equal(stream.Length, stream.Position);
            return copy;
        }

        [Fact]
        public void EmailBinaryFormRoundTrips()
        {
            Email email = NewEmail();
            Email copy = RoundTrip<Email>(email);

            Assert.Equal(email, copy);
            Assert.Equal(email.Version, copy.Version);
            Assert.Equal(email.Timestamp, copy.Timestamp);
            Assert.Equal(email.PreviewFileId, copy.PreviewFileId);
            Assert.Equal(DateTimeKind.Local, copy.SentOn.Kind);
            // OwnerId is not part of the binary form.
            Assert.Equal(Guid.Empty, copy.OwnerId);

            // A blank record has null strings, which the flag byte in front of each string must
            // carry back as null rather than empty.
            Email blank = new Email();
            Email blankCopy = RoundTrip<Email>(blank);
            Assert.Null(blankCopy.Subject);
            Assert.Null(blankCopy.To);
            Assert.Equal(blank, blankCopy);
        }

        [Fact]
        public void EmailUserBinaryFormRoundTrips()
        {
            EmailUser user = new EmailUser();
            user.Id = Guid.NewGuid();
            user.Version = 7;
            user.IsRemoved = true;
            user.Importance = Importance.High;
            user.ItemNewDirection = ItemDirection.Outgoing;
            user.Subject = "Hello";
            user.Size = 42;
            user.OwnerId = Guid.NewGuid();
            user.ItemNewIsKnown = true;
            user.ItemNewTimestamp = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);

            // Unlike Email's binary form, EmailUser's carries OwnerId and the ItemNew fields, as
            // the assertions below require; From was never set and must stay null.
            EmailUser copy = RoundTrip<EmailUser>(user);

            Assert.Equal(user.Id, copy.Id);
            Assert.Equal(7, copy.Version);
            Assert.True(copy.IsRemoved);
            Assert.Equal(Importance.High, copy.Importance);
            Assert.Equal(ItemDirection.Outgoing, copy.ItemNewDirection);
            Assert.Equal("Hello", copy.Subject);
            Assert.Null(copy.From);
            Assert.Equal(42, copy.Size);
            Assert.Equal(user.OwnerId, copy.OwnerId);
            Assert.True(copy.ItemNewIsKnown);
            Assert.False(copy.ItemNewIsRead);
            Assert.Equal(user.ItemNewTimestamp, copy.ItemNewTimestamp);
        }

        [Fact]
        public void EmailFromEmailUserCopiesSharedFields()
        {
            EmailUser user = new EmailUser();
            user.Id = Guid.NewGuid();
            user.Subject = "Invoice";
            user.From = "ann@example.com";
            user.Size = 12;
            user.OwnerId = Guid.NewGuid();
            user.Version = 2;
            user.ItemNewDirection = ItemDirection.Outgoing;

            // Building an Email from an EmailUser must copy the shared fields, map
            // ItemNewDirection onto Direction, set the index action to All and leave PreviewFileId
            // empty.
            Email email = new Email(user);

            Assert.Equal(user.Id, email.Id);
            Assert.Equal("Invoice", email.Subject);
            Assert.Equal("ann@example.com", email.From);
            Assert.Equal(12, email.Size);
            Assert.Equal(user.OwnerId, email.OwnerId);
            Assert.Equal(2, email.Version);
            Assert.Equal(ItemDirection.Outgoing, email.Direction);
            Assert.Equal(DBIndexUpdateMethod.All, email.IndexUpdate);
            Assert.Equal(Guid.Empty, email.PreviewFileId);
        }

        [Fact]
        public void EmailEqualityIgnoresOwnerAndPreview()
        {
            Email email = NewEmail();
            Email copy = RoundTrip<Email>(email);
            // OwnerId and PreviewFileId are changed after the round trip to show that equality and
            // hashing both skip them; Direction, changed below, is compared.
            copy.OwnerId = Guid.NewGuid();
            copy.PreviewFileId = Guid.NewGuid();

            Assert.True(email == copy);
            Assert.Equal(email.GetHashCode(), copy.GetHashCode());

            copy.Direction = ItemDirection.Incoming;
            Assert.True(email != copy);
            // Equals(object) with another type, and == with null on either side, must return false
            // without throwing.
            Assert.False(email.Equals((object)"not an email"));
            Assert.False(email == (Email)null);
            Assert.False((object)null == email);
        }

        [Fact]
        public void EmailLongComparesListsByContent()
        {
            Email email = NewEmail();
            ItemRelation relation = new ItemRelation();
            // The second record holds a separately round-tripped copy of the e-mail, so the nested
            // Email is compared by value, not by reference.
            EmailLong first = new EmailLong { Email = email, BinaryFilePath = "a/b" };
            EmailLong second = new EmailLong { Email = RoundTrip<Email>(email), BinaryFilePath = "a/b" };
            first.ItemRelations.Add(relation);
            second.ItemRelations.Add(relation);
            // PreviewFilePath differs and the two still compare equal, so it is not part of the
            // comparison.
            second.PreviewFilePath = "preview";

            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());

            // Adding an item to one ItemNews list makes the counts differ, so the records become
            // unequal.
            second.ItemNews.Add(new ItemNew());
            Assert.False(first == second);

            // A null list against a non-null one is unequal, while two null lists are equal,
            // matching IsListEqual.
            second.ItemNews = null;
            Assert.False(first.Equals(second));
            first.ItemNews = null;
            Assert.True(first.Equals(second));
        }

        [Fact]
        public void EmailClientRecordSurvivesDataContract()
        {
            Email email = NewEmail();
            EmailClientRecordItem item = new EmailClientRecordItem { Email = email, ItemNew = new ItemNew() };
            // Unlike the binary form, the data contract form keeps Version and OwnerId, as the
            // assertions on the copy require; the unset Calendar comes back null.
            EmailClientRecord record = new EmailClientRecord(new List<EmailClientRecordItem> { item }, new List<Entity> { new Entity() });

            EmailClientRecord copy = DataContractRoundTrip(record);

            Assert.Single(copy.Items);
            Assert.Equal(email, copy.Items[0].Email);
            Assert.Equal(email.Version, copy.Items[0].Email.Version);
            Assert.Equal(email.OwnerId, copy.Items[0].Email.OwnerId);
            Assert.NotNull(copy.Items[0].ItemNew);
            Assert.Null(copy.Items[0].Calendar);
            Assert.Single(copy.Entities);

            EmailImportProgressRecord progress = new EmailImportProgressRecord
            {
                Successful = 8,
                Failed = 2,
                Total = 10,
                Message = "done",
                Complete = true,
                EmailImportProgressRecordType = EmailImportProgressRecordType.ProcessEmail
            };
            EmailImportProgressRecord progressCopy = DataContractRoundTrip(progress);
            Assert.Equal(8, progressCopy.Successful);
            Assert.Equal(2, progressCopy.Failed);
            Assert.Equal(10, progressCopy.Total);
            Assert.Equal("done", progressCopy.Message);
            Assert.True(progressCopy.Complete);
            Assert.Equal(EmailImportProgressRecordType.ProcessEmail, progressCopy.EmailImportProgressRecordType);
        }

        /// <summary>
        /// Writes the value with a DataContractSerializer for T into a memory stream, rewinds it,
        /// and reads a new instance back with the same serializer.
        /// </summary>
        private static T DataContractRoundTrip<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }
    }
}
