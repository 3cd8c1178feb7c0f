/*
 * Collects the recipients, the selected mail tags and a label for one bulk send, and both
 * collections start empty.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    public class BulkEmailInfo
    {
        readonly List<BulkRecipient> m_bulkRecipients;
        public IList<BulkMailTag> SelectedTags { get; set; }
        public IList<BulkRecipient> BulkRecipients
        {
            get { return m_bulkRecipients; }
        }
        public BulkEmailInfo()
        {
            m_bulkRecipients = new List<BulkRecipient>();
            SelectedTags = new List<BulkMailTag>();
        }

        public void AddRecipient(BulkRecipient bulkRecipient)
        {
            m_bulkRecipients.Add(bulkRecipient);
        }

        public void AddRecipients(IList<BulkRecipient> bulkRecipients)
        {
            // AddRange throws on a null list. BulkRecipients exposes this same list, so callers
            // can also change it directly.
            m_bulkRecipients.AddRange(bulkRecipients);
        }

        public string Label { get; set; }
    }
}
