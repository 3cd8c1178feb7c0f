/*
 * Builds an outgoing e-mail, writes it to a memory stream with CustomBinaryWriter, reads it into a
 * fresh Email with CustomBinaryReader and prints whether the copy compares equal. It then prints
 * the derived counters of a campaign summary, and the recipient count and first tag name of a bulk
 * mailing.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Email.Example
{
    /// <summary>
    /// Builds a few e-mail records as a caller does and prints what they give.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Email email = new Email();
            email.Id = Guid.NewGuid();
            email.Subject = "Quarterly report";
            email.From = "ann@example.com";
            email.To = "bob@example.com";
            email.SentOn = DateTime.Now;
            email.Direction = ItemDirection.Outgoing;

            MemoryStream stream = new MemoryStream();
            email.WriteDataTo(new CustomBinaryWriter(stream));
            // The stream has to be rewound before reading, because otherwise the reader starts
            // where the writer stopped and SetDataFrom runs into the end of the stream.
            stream.Position = 0;
            Email copy = new Email();
            copy.SetDataFrom(new CustomBinaryReader(stream));
            Console.WriteLine("Round-tripped email equals original: {0}", copy == email);
            Console.WriteLine("Round-tripped subject: {0}", copy.Subject);

            BulkEmailLong campaign = new BulkEmailLong { Total = 100, Pending = 10, Succeed = 85, Responsived = 60 };
            // With 100 total, 10 pending, 85 succeeded and 60 responded, the tests expect Failed
            // to be 5 (100−10−85) and UnResponsived to be 25 (85−60).
            Console.WriteLine("Failed: {0}", campaign.Failed);
            Console.WriteLine("UnResponsived: {0}", campaign.UnResponsived);

            EmailBulk bulk = new EmailBulk { Label = "Spring" };
            bulk.AddRecipient(new BulkRecipient { EmailAddress = "ann@example.com", ReceiverName = "Ann", EntityType = EntityType.Contact });
            bulk.AddRecipient(new BulkRecipient { EmailAddress = "bob@example.com", ReceiverName = "Bob", EntityType = EntityType.Contact });
            bulk.SelectedTags.Add(new BulkMailTag("First Name", "[First%%Name]", true));
            Console.WriteLine("Recipients: {0}", bulk.BulkRecipients.Count);
            Console.WriteLine("Tag: {0}", bulk.SelectedTags[0].Name);
        }
    }
}
