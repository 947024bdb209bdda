using System.Data.Linq.Mapping;

namespace System.Linq.Dynamic
{
    public static class ObjectHelperMethods
    {
        /// <summary>
        /// The mapped table without "dbo."; the type's name when it maps none.
        /// </summary>
        public static string GetTableName(Type type)
        {
            var table = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));
            return table == null ? type.Name : table.Name.Replace("dbo.", string.Empty);
        }
    }
}
