using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Binds a record class to its store. [Item] alone marks a class that is read from the store
    /// without a table of its own; otherwise the table name comes first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ItemAttribute : Attribute
    {
        private readonly string _tableName;
        private readonly bool _inheritFields;
        private readonly string[] _excludedFields;

        public ItemAttribute(string tableName = null, bool inheritFields = false, string[] excludedFields = null)
        {
            _tableName = tableName;
            _inheritFields = inheritFields;
            _excludedFields = excludedFields ?? new string[0];
        }

        public string TableName
        {
            get { return _tableName; }
        }

        /// <summary>
        /// True when the Field members of the base class (ObjectBase) are bound as well.
        /// </summary>
        public bool InheritFields
        {
            get { return _inheritFields; }
        }

        public string[] ExcludedFields
        {
            get { return _excludedFields; }
        }
    }
}
