using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Binds a field or property to the stored column named FieldName. Type names the enum a
    /// column holds as a number.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class FieldAttribute : Attribute
    {
        public FieldAttribute(string fieldName = null)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }
        public Type Type { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsIdentity { get; set; }
    }
}
