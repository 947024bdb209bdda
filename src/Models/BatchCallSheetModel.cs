/*
 * Holds a list of call sheet Guids together with one master call sheet Guid and one procedure
 * Guid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class BatchCallSheetModel
    {
        public List<Guid> nCallSheetUIDS { get; set; }
        public Guid nMasterCallSheetUID { get; set; }
        public Guid nProcedureUID { get; set; }

        public BatchCallSheetModel()
        {
            // Starts the list empty rather than null, so callers can add Guids without creating
            // it.
            nCallSheetUIDS = new List<Guid>();
        }
    }
}
