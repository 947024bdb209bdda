/*
 * Marks a property or field with the controller, table and column its value refers to; the
 * constructor stores the three strings unchanged in public fields.
 */
using System;

namespace bravator.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ForeignKeyAttribute : Attribute
    {
        public string Controller;
        public string Table;
        public string Column;

        public ForeignKeyAttribute(string Controller, string Table, string Column)
        {
            this.Controller = Controller;
            this.Table = Table;
            this.Column = Column;
        }
    }
}
