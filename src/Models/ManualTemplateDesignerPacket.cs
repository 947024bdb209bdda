/*
 * Holds the data passed around while designing a manual template and while filling one in for a
 * call sheet. ManualTemplateDesignerPacket carries template-level settings plus a list of
 * ManualTemplateDesignerRow records, and ManualTemplateCalibration pairs a call sheet with the
 * same row type. A row is either built empty or copied from a stored ManualTemplateRow.
 * ManualTemplateDesignerRowCSV mirrors the row but holds the limits as strings and has no formula
 * or average-value members.
 */
using System;
using System.Collections.Generic;
using System.Web;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// Container object used for building manual templates
    /// </summary>
    public class ManualTemplateDesignerPacket
    {
        public System.Guid nManualTemplateUID { get; set; }
        public System.Guid nInstructionsFileUID { get; set; }
        public string cTemplateName { get; set; }
        public int nTemplateType { get; set; }
        public string mNotes { get; set; }
        public int lActive { get; set; }
        public int lAllowActual { get; set; }
        public int lIsTransducer { get; set; }

        public List<ManualTemplateDesignerRow> Records { get; set; }

        /// <summary>
        /// Records starts as an empty list, so callers can add rows without a null check.
        /// </summary>
        public ManualTemplateDesignerPacket() { Records = new List<ManualTemplateDesignerRow>(); }
    }

    /// <summary>
    /// Manual template row information used for template designer and manual template information   
    /// </summary>
    public class ManualTemplateDesignerRow
    {
        public string cReading { get; set; }
        public double? nLowerLimit { get; set; }
        public double? nUpperLimit { get; set; }
        public int? nOrdinal { get; set; }
        public int? nResolution { get; set; }
        public double nTur { get; set; }
        public double nUncertainty { get; set; }
        public int lUUTIsSource { get; set; }
        public int nRowType { get; set; }
        public string cUncertaintyNotes { get; set; }
        public string cDescription { get; set; }
        public string cLabel { get; set; }
        public string cNominal { get; set; }
        public string cStep { get; set; }
        public string cRefNominal { get; set; }
        public System.Guid nNominalUnitUID { get; set; }
        public System.Guid nRefUnitUID { get; set; }
        public System.Guid nManualTemplateUID { get; set; }
        public System.Guid nManualTemplateRowUID { get; set; }
        public string cReference { get; set; }
        public ManualTemplateRowTolerance WizardFormula { get; set; }
        public List<string> AvgCalcValues { get; set; }

        /// <summary>
        /// Starts a fresh row. Both unit UIDs get KnownGuids.GuidNewRecord, AvgCalcValues gets an
        /// empty list and WizardFormula stays null.
        /// </summary>
        public ManualTemplateDesignerRow()
        {
            nNominalUnitUID = GuidHelper.KnownGuids.GuidNewRecord;
            nRefUnitUID = GuidHelper.KnownGuids.GuidNewRecord;
            WizardFormula = null;
            AvgCalcValues = new List<string>();
        }

        /// <summary>
        /// Copies a stored row into designer form. cReading, cReference, WizardFormula and
        /// AvgCalcValues are not set here, so they stay null. The unit UIDs take the stored row's
        /// values instead of GuidNewRecord.
        /// </summary>
        public ManualTemplateDesignerRow (ManualTemplateRow row)
        {
            nLowerLimit = row.nLowerLimit;
            nUpperLimit = row.nUpperLimit;
            nOrdinal = row.nOrdinal;
            // GetValueOrDefault turns a missing value into zero. A null nResolution becomes 0
            // here, not null, and a null nTur or nUncertainty becomes 0.0.
            nResolution = row.nResolution.GetValueOrDefault();
            nTur = row.nTur.GetValueOrDefault();
            nUncertainty = row.nUncertainty.GetValueOrDefault();
            lUUTIsSource = row.lUUTIsSource;
            nRowType = row.nRowType;
            cUncertaintyNotes = row.cUncertaintyNotes;
            cDescription = row.cDescription;
            cLabel = row.cLabel;
            cNominal = row.cNominal;
            cStep = row.cStep;
            cRefNominal = row.cRefNominal;
            nNominalUnitUID = row.nNominalUnitUID;
            nRefUnitUID = row.nRefUnitUID;
            nManualTemplateRowUID = row.nManualTemplateRowUID;
            nManualTemplateUID = row.nManualTemplateUID;
        }
    }

    /// <summary>
    /// Object used when initializing a manual template with a callsheet
    /// </summary>
    public class ManualTemplateCalibration
    {
        public System.Guid nCallSheetUID { get; set; }
        /// <summary>
        /// nCallSheetResultUID is nullable, so a calibration can be sent without a result UID.
        /// </summary>
        public System.Guid? nCallSheetResultUID { get; set; }
        public string cDataCondition { get; set; }
        public string mDataNotes { get; set; }
        public List<ManualTemplateDesignerRow> Rows { get; set; }

        /// <summary>
        /// Rows starts empty rather than null.
        /// </summary>
        public ManualTemplateCalibration() { Rows = new List<ManualTemplateDesignerRow>(); }
    }

    /// <summary>
    /// Manual template row information used for template CSV information
    /// </summary>
    public class ManualTemplateDesignerRowCSV
    {
        public string cReading { get; set; }
        /// <summary>
        /// The limits are strings here, unlike the double? limits of ManualTemplateDesignerRow, so
        /// any text value is kept as it is.
        /// </summary>
        public string nLowerLimit { get; set; }
        public string nUpperLimit { get; set; }
        public int? nOrdinal { get; set; }
        public int? nResolution { get; set; }
        public double nTur { get; set; }
        public double nUncertainty { get; set; }
        public int lUUTIsSource { get; set; }
        public int nRowType { get; set; }
        public string cUncertaintyNotes { get; set; }
        public string cDescription { get; set; }
        public string cLabel { get; set; }
        public string cNominal { get; set; }
        public string cStep { get; set; }
        public string cRefNominal { get; set; }
        public System.Guid nNominalUnitUID { get; set; }
        public System.Guid nRefUnitUID { get; set; }
        public System.Guid nManualTemplateUID { get; set; }
        public System.Guid nManualTemplateRowUID { get; set; }
        public string cReference { get; set; }
    }
}
