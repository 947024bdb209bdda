/*
 * Copies one imported data row onto a User or a PointAmbient record. Each target column's position
 * comes from GetDataIndex over the import definitions, and a result of -1 means the column is
 * skipped. Both methods find or make the record, fill the mapped fields, then branch on tAddTime:
 * a zero value leads to Insert; otherwise Update runs only when the import setup allows updating
 * existing data, and if it does not, only a found message is logged. Progress lines go to sbLog,
 * when given, through LogMessage with localized and English text. Every lookup overwrites
 * lastFieldProcessed, so after an exception it holds the result of the last lookup made.
 */
using System.Data.Linq.SqlClient;
using bravator.Localization;
using bravator.Models;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using bravator.Controllers;


namespace bravator.Helpers
{
    public partial class ImportHelper
    {

        /// <summary>
        /// Returns the found or newly made user for the row, or null when data is null, and throws
        /// when no user results. The Users.cUserName column is checked before the null-row test, so
        /// a definition without it fails even when the row is null.
        /// </summary>
        private static User SetUser(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            int IndexValue = GetDataIndex("Users.cUserName", importDefinitions, out lastFieldProcessed);
            if (IndexValue == -1)
            {
                missingTableField = "Users.cUserName";
                // missingTableField is set before throwing so the caller can report which
                // definition entry is absent.
                throw new System.ApplicationException(L.__("USER_MISSING_IN_DEFINITION_MSG", context));
            }

            if (data == null) return null;
            User u = FindOrMakeUser(data[IndexValue], db, nImportUID, ref sbLog, false);

            if (u == null) throw new System.ApplicationException(L.__("USER_NOT_DEFINED_ERROR_MSG", context));

            bool lPasswordChanged = false;

            IndexValue = GetDataIndex("Users.nManagerUID", importDefinitions, out lastFieldProcessed); ;
            // The manager is resolved or made from the row's value, and only its UID is stored on
            // this user.
            if (IndexValue > -1) u.nManagerUID = FindOrMakeUser(data[IndexValue], db, nImportUID, ref sbLog, true).nUserUID;
            IndexValue = GetDataIndex("Users.cFirstName", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cFirstName = data[IndexValue];
            IndexValue = GetDataIndex("Users.cLastName", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cLastName = data[IndexValue];
            IndexValue = GetDataIndex("Users.cInitials", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cInitials = data[IndexValue];
            IndexValue = GetDataIndex("Users.cEmail1", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cEmail1 = data[IndexValue];
            IndexValue = GetDataIndex("Users.cEmail2", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cEmail2 = data[IndexValue];
            IndexValue = GetDataIndex("Users.cPhone1", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cPhone1 = data[IndexValue];
            IndexValue = GetDataIndex("Users.cPhone2", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cPhone2 = data[IndexValue];
            IndexValue = GetDataIndex("Users.cUsername", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cUsername = data[IndexValue];
            IndexValue = GetDataIndex("Users.cPassword", importDefinitions, out lastFieldProcessed);
            // lPasswordChanged records that the row carried a password, so the plain value copied
            // here is replaced by a hash before the record is finally stored.
            if (IndexValue > -1) {
                u.cPassword = data[IndexValue];
                lPasswordChanged = true;
            }
    
            IndexValue = GetDataIndex("Users.cEmployeeNumber", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cEmployeeNumber = data[IndexValue];
            IndexValue = GetDataIndex("Users.cTechStampNumber", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cTechStampNumber = data[IndexValue];
            IndexValue = GetDataIndex("Users.cPayGrade", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) u.cPayGrade = data[IndexValue];
            IndexValue = GetDataIndex("Users.tLastLogin", importDefinitions, out lastFieldProcessed);
            // Dates are parsed by GetDateTime using the import setup.
            if (IndexValue > -1) u.tLastLogin = GetDateTime(data[IndexValue], impSetup);
            IndexValue = GetDataIndex("Users.lInspectionRate", importDefinitions, out lastFieldProcessed);
            // Convert.ToInt32 throws FormatException on non-numeric text, which aborts the whole
            // row.
            if (IndexValue > -1) u.lInspectionRate = Convert.ToInt32(data[IndexValue]);

            // A zero tAddTime marks a record not yet inserted, so this branch creates it and
            // stamps it with the import UID.
            if (u.tAddTime.Ticks == 0)
            {
                u.nImportUID = nImportUID;
                IndexValue = GetDataIndex("Users.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is read now, defaulting to 0, but applied only after the insert through
                // a separate Update. For example, a mapped value of "1" gives Insert, then lActive
                // = 1 and Update, and both the created and the updated messages are logged.
                int lActive = IndexValue > -1 ? Convert.ToInt32(data[IndexValue]) : 0;
                if (lPasswordChanged) {
                    string pw = u.cPassword;
                    u.cPassword = "***"; // remove the password while doing insert because works out the encryption UID from this
                    // The hash needs the user's UID, which exists only after Insert. So the steps
                    // are: insert with the placeholder, restore the plain value, hash it with
                    // newUID, then Update.
                    Guid newUID = u.Insert(db);
                    
                    u.cPassword = pw;
                    // helios-577 hash password before setting the final password
                    u.cPassword = User.HashPassword(u.cPassword, newUID);

                    u.Update(db);
                }
                else
                {
                    u.Insert(db);
                }
                
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_USER_CREATED_MSG"), u.cUsername), string.Format(L.GetEN("NEW_USER_CREATED_MSG"), u.cUsername), nImportUID, percentComplete, session, "");

                IndexValue = GetDataIndex("Users.lActive", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) {
                    u.lActive = lActive;
                    u.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("USER_UPDATED_MSG"), u.cUsername), string.Format(L.GetEN("USER_UPDATED_MSG"), u.cUsername), nImportUID, percentComplete, session, "");
                }
                
                
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // For an existing user the UID is already known, so a new password is hashed in
                // place before Update. When the setup does not enable updating existing data, the
                // field changes above get no Update call here, and only a found message is logged.
                if(lPasswordChanged) u.cPassword = User.HashPassword(u.cPassword, u.nUserUID); // helios-577 hash password before setting the final password
                IndexValue = GetDataIndex("Users.lActive", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) u.lActive = Convert.ToInt32(data[IndexValue]);
                u.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("USER_UPDATED_MSG"), u.cUsername), string.Format(L.GetEN("USER_UPDATED_MSG"), u.cUsername), nImportUID, percentComplete, session, "");
            } 
            else if (sbLog != null) 
                LogMessage(ref sbLog, string.Format(L.__("USER_FOUND_MSG"), u.cUsername), string.Format(L.GetEN("USER_FOUND_MSG"), u.cUsername), nImportUID, percentComplete, session, "");
            return u;
        }

        /// <summary>
        /// Fills the ambient record of point p from the row. Returns null for a null row and throws
        /// if no record results. Unlike SetUser there is no required column, so a definition that
        /// maps none of these fields still reaches the insert or update branch.
        /// </summary>
        private static PointAmbient SetPointAmbient(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            if (data == null) return null;
            PointAmbient pa = FindOrMakePointAmbient(p.nPointUID, db, nImportUID);

            if (pa == null) throw new System.ApplicationException(L.__("POINT_AMBIENT_NOT_DEFINED_ERROR_MSG", context));

            int IndexValue = GetDataIndex("PointAmbients.nAmbientHumidity", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) {
                // Blank or whitespace text becomes null instead of failing. Other text is parsed
                // with the user's culture, so "1,5" reads as 1.5 under a culture that uses a comma
                // as decimal separator.
                pa.nAmbientHumidity = (string.IsNullOrWhiteSpace(data[IndexValue]) ? (double?)null : Convert.ToDouble(data[IndexValue], LocalizationService.GetUserCulture()));
                // The format is looked up from the same raw text. The unit column is read only
                // inside this block, so a unit mapping without its value column is ignored.
                pa.nAmbientHumidityFormatUID = FindFormat(data[IndexValue], db).nFormatUID;
                IndexValue = GetDataIndex("PointAmbients.nAmbientHumidityUnitUID", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) pa.nAmbientHumidityUnitUID = FindOrMakeUnit(data[IndexValue], db, nImportUID, ref sbLog, true).nUnitUID;
            }
            IndexValue = GetDataIndex("PointAmbients.nAmbientPressure", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1) {
                // Pressure follows the same null, culture, format and unit rules as humidity.
                pa.nAmbientPressure = (string.IsNullOrWhiteSpace(data[IndexValue]) ? (double?)null : Convert.ToDouble(data[IndexValue], LocalizationService.GetUserCulture()));
                pa.nAmbientPressureFormatUID = FindFormat(data[IndexValue], db).nFormatUID;
                IndexValue = GetDataIndex("PointAmbients.nAmbientPressureUnitUID", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) pa.nAmbientPressureUnitUID = FindOrMakeUnit(data[IndexValue], db, nImportUID, ref sbLog, true).nUnitUID;
            }
            IndexValue = GetDataIndex("PointAmbients.nAmbientTemperature", importDefinitions, out lastFieldProcessed);
            if (IndexValue > -1)
            {
                // Temperature uses the same pattern, and any parse failure throws before the
                // record is saved.
                pa.nAmbientTemperature = (string.IsNullOrWhiteSpace(data[IndexValue]) ? (double?) null : Convert.ToDouble(data[IndexValue], LocalizationService.GetUserCulture()));
                pa.nAmbientTemperatureFormatUID = FindFormat(data[IndexValue], db).nFormatUID;
                IndexValue = GetDataIndex("PointAmbients.nAmbientTemperatureUnitUID", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) pa.nAmbientTemperatureUnitUID = FindOrMakeUnit(data[IndexValue], db, nImportUID, ref sbLog, true).nUnitUID;
            }
            // Same new-record test as SetUser. Here lActive is likewise applied after Insert
            // through a second Update, so a mapped lActive produces both a created and an updated
            // log line.
            if (pa.tAddTime.Ticks == 0)
            {
                pa.nImportUID = nImportUID;
                IndexValue = GetDataIndex("PointAmbients.lActive", importDefinitions, out lastFieldProcessed);
                int lActive = IndexValue > -1 ? Convert.ToInt32(data[IndexValue]) : 0;
                pa.Insert(db);
                // The point is named by its description, or by its label when the description is
                // null (an empty description is still used).
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_AMBIENT_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_AMBIENT_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session, "");

                IndexValue = GetDataIndex("PointAmbients.lActive", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1)
                {
                    pa.lActive = lActive;
                    pa.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_AMBIENT_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_AMBIENT_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session, "");
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Existing records are written only with update permission, and lActive is taken
                // directly from the row when mapped.
                IndexValue = GetDataIndex("PointAmbients.lActive", importDefinitions, out lastFieldProcessed);
                if (IndexValue > -1) pa.lActive = Convert.ToInt32(data[IndexValue]);
                pa.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_AMBIENT_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_AMBIENT_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session, "");
            }
            else 
            {
                // Without update permission the filled fields get no Update call here; only the
                // found message is logged.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_AMBIENT_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_AMBIENT_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session, "");
            }
            return pa;
        }
    }
}
