/*
 * Holds one titled message whose id and end time default to UTC creation time.
 */
using System;

namespace bravator.Controllers
{
    internal class SystemEvent
    {
        public string title = null;
        public string message = null;
        public long id = DateTime.UtcNow.Ticks;
        public DateTime ends = DateTime.UtcNow;
    }
}
