/*
 * Validation metadata that marks the contact UID on tool assignments as required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace bravator.Models
{
    public class ToolAssignment_MetaData
    {
        [Required]
        public Guid nContactUID { get; set; }
    }
}
