/*
 * Names fixed record keys and adds extension methods on Guid and nullable Guid that tell an
 * unsaved record from a stored one, with GuidNewRecord as the unsaved marker.
 */
using System;

namespace GuidHelper
{
    /// <summary>
    /// Fixed keys of records the program relies on; GuidNewRecord marks a record not yet saved.
    /// </summary>
    public static class KnownGuids
    {
        public static readonly Guid GuidNewRecord = Guid.Empty;
        public static readonly Guid GuidUnitsBlank = new Guid("5f8106e3-cc5a-47d0-8db9-2a0724b56530");
        public static readonly Guid GuidFormatsBlank = new Guid("7ad29f3b-115f-46bd-8bd6-256bc603b7e0");
        public static readonly Guid GuidMobileConfig = new Guid("97cbf366-5d63-4ef2-9f42-5f972bc01dd5");
        public static readonly Guid GuidMETTEMPIIImportProcedure = new Guid("fb698595-b954-4759-bdb7-a71f8f673d7f");
        public static readonly Guid GuidCompassImportProcedure = new Guid("d41d2e62-ebe9-4aab-819a-26cd646969d9");
        public static readonly Guid GuidUserPreferencesDecimalSeparator = new Guid("754a5710-db59-4a2a-a367-1a1fc274ae6f");
        public static readonly Guid GuidUserPreferencesManualPointEntryFlag = new Guid("49e27c51-05a0-4335-881a-ed446a26c333");
        public static readonly Guid GuidContextElementsFieldList = new Guid("0e7c5d2a-8f1b-4c3e-9a6d-2b4f7e1c9d30");
    }

    public static class GuidHandler
    {
        /// <summary>
        /// Being an extension method, it can be called as id.IsNewRecord().
        /// </summary>
        public static bool IsNewRecord(this Guid id)
        {
            return id == KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// A null Guid also counts as new, so IsExistingRecord on a nullable is true only for a
        /// value that is present and differs from GuidNewRecord.
        /// </summary>
        public static bool IsNewRecord(this Guid? id)
        {
            return !id.HasValue || IsNewRecord(id.Value);
        }

        public static bool IsExistingRecord(this Guid id)
        {
            return !IsNewRecord(id);
        }

        public static bool IsExistingRecord(this Guid? id)
        {
            return !IsNewRecord(id);
        }
    }
}
