/*
 * Response declares no members itself; its nested Fields class holds a single string property.
 */
using System;
using System.Web;
using Type = bravator.Models.Type;

namespace bravator.Models
{
    public class Response
    {
        public class Fields
        {
            public string procedure_revision_number { get; set; }
        }
    }
}
