/*
 * Mutable progress record with public fields for a message, a percentage and two flags, which
 * default to empty, zero and false.
 */
namespace bravator.Models
{
    using System;

    public class ImportState
    {
        public bool finished = false;
        public bool failed = false;
        public string message = string.Empty;
        public Int16 percentage = 0;

        public ImportState() { }

        /// <summary>
        /// Leaves finished false and stores percentComplete unchecked, so 150 stays 150.
        /// </summary>
        public ImportState(string message, Int16 percentComplete, bool failed)
            : this()
        {
            this.message = message;
            this.percentage = percentComplete;
            this.failed = failed;
        }
    }
}
