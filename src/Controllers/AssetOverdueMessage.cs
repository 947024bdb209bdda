/*
 * Carries one asset's overdue flag and message, keyed by its uid.
 */
using System;

namespace bravator.Controllers
{
    public class AssetOverdueMessage
    {
        public Guid uid { get; set; }

        public bool overdue { get; set; }

        public string message { get; set; }
    }
}
