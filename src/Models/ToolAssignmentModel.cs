/*
 * View model for tool assignment screens. It holds the editable assignment records, the grid rows
 * and a receiving flag, and the constructor starts both lists empty with the flag false.
 */
using System.Collections.Generic;
using System.Web;

namespace bravator.Models
{
    public class ToolAssignmentModel
    {
        public bool IsReceiving { get; set; }

        public List<ToolAssignment> ToolAssignmentRecords { get; set; }
        public List<vw_ToolAssignment> ToolAssignmentGrid { get; set; }

        public ToolAssignmentModel()
        {
            IsReceiving = false;
            ToolAssignmentRecords = new List<ToolAssignment>();
            ToolAssignmentGrid = new List<vw_ToolAssignment>();
        }
    }
}
