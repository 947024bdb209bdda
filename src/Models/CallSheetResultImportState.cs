/*
 * Reports progress of a call-sheet result import as a message, a percentage and a failure flag,
 * timing itself from construction; the three-argument constructor chains to the parameterless one
 * so the start time is always set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;

namespace bravator.Models
{
    public class CallSheetResultImportState
    {
        public bool Failed { get; set; } = false;
        public string Message { get; set; } = string.Empty;
        public short Percentage { get; set; } = 0;
        private DateTime start;
        public CallSheetResultImportState()
        {
            start = DateTime.Now;
        }
        public CallSheetResultImportState(string message, short percentComplete, bool failed) : this()
        {
            this.Message = message;
            this.Percentage = percentComplete;
            this.Failed = failed;
        }
        public string TimeElapsed
        {
            get
            {
                var elapsed = DateTime.Now - start;
                // The "G" format gives days, hours, minutes, seconds and seven fractional digits;
                // trimming at the last dot turns 0:00:01:05.2500000 into 0:00:01:05.
                var s = elapsed.ToString("G");
                if (s.Contains(".")) s = s.Substring(0,s.LastIndexOf("."));
                return s;
            }
        }
    }
}
