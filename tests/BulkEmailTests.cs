/*
 * Unit tests that pin the equality rules, derived counters, recipient gathering and storage
 * bindings of the bulk e-mail records. Each fact changes one field at a time and checks ==, != or
 * Equals together with GetHashCode, so that records equal by the rule also hash alike.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.ServerCluster.Email.Tests
{
    public class BulkEmailTests
    {
        [Fact]
        public void BulkEmailEqualityIgnoresOwner()
        {
            Guid id = Guid.NewGuid();
            Guid entityId = Guid.NewGuid();
            // The two records differ only in OwnerId, so the assertions below require that the
            // owner is left out of both equality and the hash.
            BulkEmail first = new BulkEmail { Id = id, EntityId = entityId, EntityType = EntityType.Contact, Label = "Spring", OwnerId = Guid.NewGuid() };
            BulkEmail second = new BulkEmail { Id = id, EntityId = entityId, EntityType = EntityType.Contact, Label = "Spring", OwnerId = Guid.NewGuid() };

            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());

            // A null Label against a non-null one must make the records unequal, and comparing
            // with a null reference must give false rather than throw.
            second.Label = null;
            Assert.True(first != second);
            Assert.False(first == (BulkEmail)null);
        }

        [Fact]
        public void BulkEmailLongEqualityIgnoresCounters()
        {
            Guid id = Guid.NewGuid();
            BulkEmailLong first = new BulkEmailLong { BulkEmailId = id, Label = "Spring", Total = 100, Succeed = 90 };
            // Counters and Timestamp differ between the two and they must still compare equal,
            // while EntityType, changed below, does take part.
            BulkEmailLong second = new BulkEmailLong { BulkEmailId = id, Label = "Spring", Total = 5, Pending = 5, Timestamp = DateTime.Now };

            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());

            second.EntityType = EntityType.Company;
            Assert.False(first == second);
        }

        [Fact]
        public void BulkEmailLongCountersAreDerivedAndClamped()
        {
            // The expected values are Failed 100−10−85 = 5 and UnResponsived 85−60 = 25.
            BulkEmailLong summary = new BulkEmailLong { Total = 100, Pending = 10, Succeed = 85, Responsived = 60 };
            Assert.Equal(5, summary.Failed);
            Assert.Equal(25, summary.UnResponsived);

            summary.Pending = 30;
            summary.Succeed = 50;
            summary.Responsived = 60;
            // Now 100−30−50 = 20 failed, while 50−60 would be negative and must come out as 0.
            Assert.Equal(20, summary.Failed);
            Assert.Equal(0, summary.UnResponsived);

            summary.Succeed = 80;
            // 100−30−80 = −10, which must likewise be clamped to 0.
            Assert.Equal(0, summary.Failed);
        }

        [Fact]
        public void BulkEmailSentFlagsChangeEquality()
        {
            BulkEmailSent first = new BulkEmailSent { Id = Guid.NewGuid(), BulkEmailId = Guid.NewGuid(), ThreadId = "t1" };
            BulkEmailSent second = new BulkEmailSent { Id = first.Id, BulkEmailId = first.BulkEmailId, ThreadId = "t1", EmailId = Guid.NewGuid() };

            // A new sent record must default to EntityType.Email and the Insert index action;
            // EmailId differs between the two without affecting equality.
            Assert.Equal(EntityType.Email, first.EntityType);
            Assert.Equal(DBIndexUpdateMethod.Insert, first.IndexUpdate);
            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());

            second.IsRead = true;
            Assert.False(first == second);
            second.IsRead = false;
            // IsRead is restored first so that only the index action differs, which shows that
            // IndexUpdate takes part in Equals(object).
            second.IndexUpdate = DBIndexUpdateMethod.Delete;
            Assert.False(first.Equals((object)second));
        }

        [Fact]
        public void BulkEmailSentIndexEqualityCoversCampaignFields()
        {
            BulkEmailSentIndex first = new BulkEmailSentIndex { Id = Guid.NewGuid(), BulkEmailLabel = "Spring", BulkEmailEntityId = Guid.NewGuid() };
            // EmailId differs and is ignored, while the campaign's entity type, changed below, is
            // compared.
            BulkEmailSentIndex second = new BulkEmailSentIndex { Id = first.Id, BulkEmailLabel = "Spring", BulkEmailEntityId = first.BulkEmailEntityId, EmailId = Guid.NewGuid() };

            Assert.Equal(DBIndexUpdateMethod.Insert, first.IndexUpdate);
            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());

            second.BulkEmailEntityType = EntityType.Project;
            Assert.False(first == second);
        }

        [Fact]
        public void BulkMailingGathersRecipientsAndTags()
        {
            BulkRecipient ann = new BulkRecipient { EmailAddress = "ann@example.com", EntityType = EntityType.Contact };
            BulkRecipient bob = new BulkRecipient { EmailAddress = "bob@example.com", EntityType = EntityType.Contact };
            BulkMailTag tag = new BulkMailTag("First Name", "[First%%Name]", true);

            EmailBulk bulk = new EmailBulk { Label = "Spring" };
            bulk.AddRecipient(ann);
            // Recipients are appended in call order and duplicates are kept, so the first
            // recipient appears twice; a null list must throw ArgumentNullException.
            bulk.AddRecipients(new List<BulkRecipient> { bob, ann });
            bulk.SelectedTags.Add(tag);
            Assert.Equal(new[] { ann, bob, ann }, bulk.BulkRecipients);
            Assert.Same(tag, bulk.SelectedTags[0]);
            Assert.Throws<ArgumentNullException>(() => bulk.AddRecipients(null));

            BulkEmailInfo info = new BulkEmailInfo();
            info.AddRecipient(bob);
            info.AddRecipients(new List<BulkRecipient> { ann });
            info.SelectedTags.Add(tag);
            Assert.Equal(new[] { bob, ann }, info.BulkRecipients);
            Assert.Throws<ArgumentNullException>(() => info.AddRecipients(null));

            // A parameterless tag still yields the Contact_Custom_ prefix rather than null.
            Assert.Equal("Contact_Custom_FirstName", tag.Name);
            Assert.Equal("Contact_Custom_", new BulkMailTag().Name);
        }

        [Fact]
        public void StorageBindingIsReadableByReflection()
        {
            ItemAttribute emailItem = typeof(Email).GetCustomAttribute<ItemAttribute>();
            // Email maps to the table named by Constants.EmailTable and also binds the Field
            // members of ObjectBase; EmailIndex carries [Item] with no table name.
            Assert.Equal(Constants.EmailTable, emailItem.TableName);
            Assert.True(emailItem.InheritFields);
            Assert.Null(typeof(EmailIndex).GetCustomAttribute<ItemAttribute>().TableName);

            FieldAttribute from = typeof(Email).GetProperty("From").GetCustomAttribute<FieldAttribute>();
            Assert.Equal("EmailFrom", from.FieldName);
            FieldAttribute importance = typeof(Email).GetProperty("Importance").GetCustomAttribute<FieldAttribute>();
            Assert.Equal(typeof(Importance), importance.Type);

            FieldAttribute baseKey = typeof(Email).GetProperty("Id").GetCustomAttribute<FieldAttribute>();
            Assert.True(baseKey.IsPrimary && baseKey.IsIdentity);

            // The key binding sits on the private field m_bulkEmailId rather than on a property,
            // and maps it to column Id as a primary identity key.
            FieldAttribute key = typeof(BulkEmailLong).GetField("m_bulkEmailId", BindingFlags.NonPublic | BindingFlags.Instance).GetCustomAttribute<FieldAttribute>();
            Assert.Equal("Id", key.FieldName);
            Assert.True(key.IsPrimary);
            Assert.True(key.IsIdentity);
        }
    }
}
