/*
 * Defines mail tags, each with a category, usage, label, markup text and value, and bulk
 * recipients, each carrying an address, a name, an entity link and its own tag list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;


namespace PELDEBEX.ServerCluster.Email
{
    [Serializable]
    public class BulkMailTag
    {
        public BulkMailTagCategory Category { get; set; }
        public BulkMailTagUsage Usage { get; set; }
        public string Label { get; set; }
        public string MarkupText { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCustom { get; set; }
        public string Value { get; set; }

        public string Name
        {
            // Category and Usage print as their enum names, and spaces are removed from Label.
            // Example: a default tag labelled "First Name" gives Contact_Custom_FirstName, and a
            // null label gives Contact_Custom_.
            get { return String.Format("{0}_{1}_{2}", Category, Usage, Label?.Replace(" ", "")); }
        }

        public BulkMailTag()
        {
            Category = BulkMailTagCategory.Contact;
            IsCustom = false;
            IsDefault = false;
            Usage = BulkMailTagUsage.Custom;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Category, Usage and IsCustom keep
        /// their defaults.
        /// </summary>
        public BulkMailTag(string label, string markupText, bool isDefault)
            : this()
        {
            Label = label;
            MarkupText = markupText;
            IsDefault = isDefault;
        }
    }

    [Serializable]
    public class BulkRecipient
    {
        public IList<BulkMailTag> Tags { get; private set; }
        public Object.EntityType EntityType { get; set; }
        public String EmailAddress { get; set; }
        public String ReceiverName { get; set; }
        public Guid EntityId { get; set; }

        public BulkRecipient()
        {
            // Tags has a private setter, so callers add to this list rather than replacing it.
            Tags = new List<BulkMailTag>();
        }
    }
}
