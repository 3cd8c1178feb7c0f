/*
 * Collects the parts of a bulk mailing: a label, a replaceable list of selected tags, and a
 * recipient list that only grows through single or batch adds.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    public class EmailBulk
    {
        private IList<BulkMailTag> m_selectedTags;

        public IList<BulkMailTag> SelectedTags
        {
            get { return m_selectedTags; }
            set { m_selectedTags = value; }
        }
        /// <summary>
        /// Never reassigned, and the getter returns this same list, so adds made through it change
        /// the bulk too.
        /// </summary>
        private readonly List<BulkRecipient> m_bulkRecipients = new List<BulkRecipient>();
        public IList<BulkRecipient> BulkRecipients
        {
            get { return m_bulkRecipients; }
        }

        public EmailBulk()
        {
            SelectedTags = new List<BulkMailTag>();
        }

        public void AddRecipient(BulkRecipient bulkRecipient)
        {
            m_bulkRecipients.Add(bulkRecipient);
        }

        public void AddRecipients(IList<BulkRecipient> bulkRecipients)
        {
            // AddRange keeps order and duplicates, and throws on a null list.
            m_bulkRecipients.AddRange(bulkRecipients);
        }

        private string m_label;
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }
    }
}
