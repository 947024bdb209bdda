/*
 * Maps one row of the AlertEvents table for LINQ to SQL and works out when the alert event should
 * next run. The caller sets nUTCAdjustment in minutes and then calls UpdateNextRunTime. That
 * method shifts the stored delivery time and the current UTC time by the offset, picks the next
 * daily, weekly or monthly slot, and shifts the result back into tNextRunTime. Reads use stored
 * procedures or LINQ queries; the public overloads open and dispose their own data context, while
 * the internal ones use the caller's context. Insert, Update and Delete first stamp the audit
 * fields through the base class and then pass the columns to stored procedures, and Insert takes
 * the new key back by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Fluke.Calibration.Logger;

namespace bravator.Models
{
    /// <summary>
    /// An AlertEvent
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKey("nAlertEventUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.AlertEvents")]
    public partial class AlertEvent : global::bravator.Models.MetTrackModel
    {
        /// <summary>
        /// Stores the nAlertEventUID field.
        /// </summary>
        private global::System.Guid _nAlertEventUID;

        /// <summary>
        /// Stores the nAlertUID field.
        /// </summary>
        private global::System.Guid _nAlertUID;

        /// <summary>
        /// Stores the nIntervalType field.
        /// </summary>
        private string _nIntervalType;

        /// <summary>
        /// Stores the nIntervalTarget field.
        /// </summary>
        private global::System.Nullable<int> _nIntervalTarget;

        /// <summary>
        /// Stores the tDeliveryTime field.
        /// </summary>
        private global::System.DateTime _tDeliveryTime;

        /// <summary>
        /// Stores the tPriorRunTime field.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _tPriorRunTime;

        /// <summary>
        /// Stores the tNextRunTime field.
        /// </summary>
        private global::System.DateTime _tNextRunTime;

        /// <summary>
        /// Stores the cDayOfWeek field.
        /// </summary>
        private string _cDayOfWeek;

        /// <summary>
        /// Stores the lActive field.
        /// </summary>
        private int _lActive;

        /// <summary>
        /// Stores the lDeleted field.
        /// </summary>
        private int _lDeleted;

        /// <summary>
        /// Stores the lApproved field.
        /// </summary>
        private int _lApproved;

        /// <summary>
        /// Stores the lAdded field.
        /// </summary>
        private int _lAdded;

        /// <summary>
        /// Stores the nAddFacilityUID field.
        /// </summary>
        private global::System.Guid _nAddFacilityUID;

        /// <summary>
        /// Stores the nAddUserUID field.
        /// </summary>
        private global::System.Guid _nAddUserUID;

        /// <summary>
        /// Stores the tAddTime field.
        /// </summary>
        private global::System.DateTime _tAddTime;

        /// <summary>
        /// Stores the nUpdateFacilityUID field.
        /// </summary>
        private global::System.Guid _nUpdateFacilityUID;

        /// <summary>
        /// Stores the nUpdateUserUID field.
        /// </summary>
        private global::System.Guid _nUpdateUserUID;

        /// <summary>
        /// Stores the tUpdateTime field.
        /// </summary>
        private global::System.DateTime _tUpdateTime;

        /// <summary>
        /// Stores the tMobileTime field.
        /// </summary>
        private global::System.DateTime _tMobileTime;

        /// <summary>
        /// Stores the tSystemUpdateTime field.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _tSystemUpdateTime;

        /// <summary>
        /// Stores the nImportUID field.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _nImportUID;

        private enum DayOfWeek
        {
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6,
            Sunday = 7
        }

        /// <summary>
        /// Backing store for the Alert association. LINQ to SQL fills it through the Storage name
        /// on the Alert property, and that property's setter writes it directly.
        /// </summary>
        private global::bravator.Models.Alert _Alert;

        /// <summary>
        /// Gets the next run time of the alert event. This will be resolved to the system time as a utc adjustment is handled in the method.
        /// </summary>
        /// <returns>The next scheduled run time.</returns>
        private DateTime getNextRunTime()
        {
            // The starting value only survives in two cases. When nIntervalType matches no case,
            // the current UTC time is returned unshifted. In the weekly branch, when cDayOfWeek is
            // null or not seven characters long, the current UTC time is returned with
            // nUTCAdjustment added.
            DateTime tRet = DateTime.UtcNow;
            // Both times are shifted by minus nUTCAdjustment minutes so the day, hour and weekday
            // comparisons below use the same clock. For example, nUTCAdjustment = -300 turns a
            // 14:00 delivery into 19:00, and the final return adds the -300 back.
            DateTime deliveryTimeAdjusted = tDeliveryTime.AddMinutes(nUTCAdjustment * -1);
            DateTime systemTimeAdjusted = DateTime.UtcNow.AddMinutes(nUTCAdjustment * -1);

            // Matching is exact and case-sensitive. A null value, or any value other than the
            // three cases, goes to default.
            switch (nIntervalType)
            {
                case "Daily":
                    {
                        tRet = deliveryTimeAdjusted;
                        // Only the day of month, hour and minute are compared, and an equal minute
                        // counts as already passed. Example: delivery 08:30 on the 5th with now
                        // 09:10 on the 5th gives 08:30 on the 6th. A delivery whose day of month
                        // differs from today's is returned unchanged.
                        if ((tRet.Day == systemTimeAdjusted.Day && tRet.Hour < systemTimeAdjusted.Hour) || (tRet.Day == systemTimeAdjusted.Day && tRet.Hour == systemTimeAdjusted.Hour && tRet.Minute <= systemTimeAdjusted.Minute)) //If the delivery time has already passed, then want to advance 1 day.
                            tRet = tRet.AddDays(1);
                    }
                    break;
                case "Weekly":
                    {
                        // Start of the second scan. Starting at 1 skips the delivery weekday
                        // itself, so a mask with only that weekday set lands seven days later.
                        int add = 1;
                        // Fallback value that stays in place when the first scan finds no '1' or
                        // the mask is not seven characters long.
                        System.DayOfWeek start = System.DayOfWeek.Sunday;
                        // cDayOfWeek is read Monday first. Subtracting one from System.DayOfWeek
                        // maps Monday to index 0 and Sunday (0) to -1, and the +7 in the modulo
                        // wraps -1 to 6. Because j starts at 0, the delivery weekday itself counts
                        // in this scan.
                        for (int i = ((int)deliveryTimeAdjusted.DayOfWeek) - 1, j = 0; cDayOfWeek != null && cDayOfWeek.Length == 7 && j < 7; j++)
                        {
                            int index = (i + j + 7) % 7;
                            if (cDayOfWeek[index] == '1')
                            {
                                // Converts the mask index back to System.DayOfWeek: index 0 gives
                                // 1 (Monday), and index 6 gives 7, which becomes 0 (Sunday).
                                int val = index + 1;
                                start = (System.DayOfWeek)(val == 7 ? 0 : val);
                                break;
                            }
                        }
                        // Negative when the shifted delivery time is still later than now.
                        TimeSpan ts = systemTimeAdjusted.Subtract(deliveryTimeAdjusted);
                        // The delivery time is kept only when it is still in the future and today
                        // is the first flagged weekday at or after the delivery weekday. Every
                        // other case moves on to the next flagged day.
                        if (ts.Ticks < 0 && systemTimeAdjusted.DayOfWeek == start)
                        {
                            tRet = deliveryTimeAdjusted;
                        }
                        else
                        {
                            if (cDayOfWeek != null)
                            {
                                if (cDayOfWeek.Length == 7)
                                {
                                    // Same Monday-first mapping as above. Since j starts at 1, i +
                                    // j is never negative, even when i is -1 for a Sunday
                                    // delivery.
                                    int i = ((int)deliveryTimeAdjusted.DayOfWeek) - 1;
                                    tRet = deliveryTimeAdjusted;
                                    for (int j = add; j < 7 + add; j++)
                                    {
                                        int index = (i + j) % 7;
                                        if (cDayOfWeek[index] == '1')
                                        {
                                            // Example: a Wednesday delivery (i = 2) with mask
                                            // "1010100" finds '0' at index 3 and '1' at index 4
                                            // when j = 2, giving the Friday two days later at the
                                            // same time. The step is counted from the delivery
                                            // date, not from today, and only one step is taken.
                                            // When no '1' exists, tRet stays at the delivery time.
                                            tRet = tRet.AddDays(j);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Monthly":
                    {
                        // nIntervalTarget is read as a day of month, and null becomes 0, which
                        // selects the last day of the month. A negative value produces a day below
                        // 1, which the DateTime constructor rejects with
                        // ArgumentOutOfRangeException.
                        int nInterval = nIntervalTarget.GetValueOrDefault();
                        int days = 0;
                        if (nInterval == 0) //End of the month
                        {
                            // End-of-month mode starts from the month before the delivery month.
                            // For example, a delivery on 15 March first gives the last day of
                            // February at the delivery hour and minute.
                            DateTime priorMonth = deliveryTimeAdjusted.AddMonths(-1);
                            days = DateTime.DaysInMonth(priorMonth.Year, priorMonth.Month);
                            // Seconds are set to 0 here and in every other date built in this
                            // branch.
                            tRet = new DateTime(priorMonth.Year, priorMonth.Month, days, deliveryTimeAdjusted.Hour, deliveryTimeAdjusted.Minute, 0);
                        }
                        else
                        {
                            days = DateTime.DaysInMonth(deliveryTimeAdjusted.Year, deliveryTimeAdjusted.Month);
                            // The day is clamped to the month's length, so a target of 31 in a
                            // 30-day month gives the 30th.
                            tRet = new DateTime(deliveryTimeAdjusted.Year, deliveryTimeAdjusted.Month, days < nInterval ? days : nInterval, deliveryTimeAdjusted.Hour, deliveryTimeAdjusted.Minute, 0);
                        }


                        // Only one month is added when the date has passed, so a date more than a
                        // month behind now is still in the past afterwards.
                        if (tRet.CompareTo(systemTimeAdjusted) < 0)
                        {
                            if (nInterval == 0)
                            {
                                tRet = tRet.AddMonths(1);
                                // AddMonths keeps the day number, so a non-leap 28 February
                                // becomes 28 March. This line resets it to the new month's last
                                // day, the 31st.
                                tRet = new DateTime(tRet.Year, tRet.Month, DateTime.DaysInMonth(tRet.Year, tRet.Month), tRet.Hour, tRet.Minute, 0);
                            }
                            else
                            {
                                // Same clamping as the first pass: a target of 31 clamped to 28
                                // February moves to 28 March here.
                                tRet = tRet.AddMonths(1);
                                days = DateTime.DaysInMonth(tRet.Year, tRet.Month);
                                // With days = 31 for March, the clamp gives back the requested
                                // 31st instead of keeping the 28th.
                                tRet = new DateTime(tRet.Year, tRet.Month, days < nInterval ? days : nInterval, tRet.Hour, tRet.Minute, 0);
                            }

                        }
                    }
                    break;
                default:
                    // Returns early so the unknown-type result skips the reverse shift below.
                    return tRet;
            }
            // Reverses the shift applied at the start, putting the result back in the same clock
            // as tDeliveryTime.
            return tRet.AddMinutes(nUTCAdjustment);
        }

        /// <summary>
        /// Updates the Next Run Time.
        /// </summary>
        public void UpdateNextRunTime()
        {
            // Only sets the property, which raises change notifications; the value is written to
            // the database by a later Insert or Update. nUTCAdjustment has to be set before this
            // call.
            this.tNextRunTime = getNextRunTime();
        }

        static AlertEvent()
        {
            // Registers a description provider so that attributes declared on an associated
            // metadata type are reported by TypeDescriptor for AlertEvent. It runs once, before
            // the type is first used.
            global::System.ComponentModel.TypeDescriptor.AddProvider(
                new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertEvent)), typeof(AlertEvent));
        }

        /// <summary>
        /// Offset in minutes used by getNextRunTime. It has no column attribute, so LINQ to SQL
        /// neither loads nor saves it, and it stays 0 unless the caller sets it on the instance.
        /// </summary>
        public int nUTCAdjustment = 0;
        /// <summary>
        /// Constructor.
        /// </summary>
        public AlertEvent()
        {
            // Marks the instance as not yet saved. Insert replaces this key with the one the
            // stored procedure hands back.
            this.nAlertEventUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The table name that the model maps to.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore, global::System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Matches the Table attribute's name without the schema. The JsonIgnore and
                // ScriptIgnore attributes keep this value out of JSON and JavaScriptSerializer
                // output.
                return "AlertEvents";
            }
        }
        /// <summary>
        /// The primary key field name.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore, global::System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nAlertEventUID";
            }
        }
        /// <summary>
        /// The primary key value.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore, global::System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                // Exposes nAlertEventUID through the base type, so after Insert it holds the key
                // the procedure returned.
                return this.nAlertEventUID;
            }
        }

        /// <summary>
        /// Retrieves the alert event with the given id.
        /// </summary>
        public static AlertEvent Retrieve(Guid id)
        {
            // Opens a context for this call only and disposes it when the result has been read.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return global::bravator.Models.AlertEvent.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieves the alert event with the given id using the given data context.
        /// </summary>
        internal static AlertEvent Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns the first row of the procedure's result, or null when it returns none; any
            // further rows are ignored.
            return db.spl_AlertEvents_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets the list of alert events.
        /// </summary>
        public static global::System.Linq.IQueryable<AlertEvent> GetList(bool includeInactive = false)
        {
            using (global::bravator.Models.CymeToDataContext db = new global::bravator.Models.CymeToDataContext())
            {
                // The internal overload calls ToList inside, so the rows are buffered before this
                // context is disposed.
                return global::bravator.Models.AlertEvent.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Gets the list of alert events using the given data context.
        /// </summary>
        internal static global::System.Linq.IQueryable<AlertEvent> GetList(bool includeInactive, global::bravator.Models.CymeToDataContext db)
        {
            // The flag is passed as 1 or 0. ToList runs the procedure and buffers the rows, so the
            // returned IQueryable works over an in-memory list, and further operators never reach
            // the database or the disposed context.
            return db.spl_AlertEvents_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Gets the alert events matching the predicate.
        /// </summary>
        public static global::System.Collections.Generic.IEnumerable<AlertEvent> GetList(global::System.Linq.Expressions.Expression<global::System.Func<global::bravator.Models.AlertEvent, bool>> predicate, bool includeInactive = false)
        {
            using (global::bravator.Models.CymeToDataContext db = new global::bravator.Models.CymeToDataContext())
            {
                // The internal overload materializes the results before this using block disposes
                // the context.
                return global::bravator.Models.AlertEvent.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Gets the alert events matching the predicate using the given data context.
        /// </summary>
        internal static global::System.Collections.Generic.IEnumerable<AlertEvent> GetList(global::System.Linq.Expressions.Expression<global::System.Func<global::bravator.Models.AlertEvent, bool>> predicate, bool includeInactive, global::bravator.Models.CymeToDataContext db)
        {
            // The predicate stays an expression tree and is translated to SQL together with the
            // table query, so it can only use members and calls that LINQ to SQL can translate.
            if (includeInactive)
            {
                var obs = from ob in db.AlertEvents.Where(predicate) select ob;
                return obs.ToList();
            }
            else
            {
                // Default filter: the predicate is combined with lDeleted equal to 0 and lActive
                // nonzero.
                var obs = from ob in db.AlertEvents.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return obs.ToList();
            }
        }

        /// <summary>
        /// Inserts the alert event.
        /// </summary>
        internal override Guid Insert(global::bravator.Models.CymeToDataContext db)
        {
            // Stamps the add audit fields first, because the procedure call below reads
            // nAddFacilityUID and nAddUserUID from the instance.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Passed by reference so the procedure can write the new key into it. If the procedure
            // leaves it null, .Value throws InvalidOperationException.
            Guid? nAlertEventUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_AlertEvents_INSERT(
                        this.nAlertUID,
                        this.nIntervalType,
                        this.nIntervalTarget,
                        this.tDeliveryTime,
                        this.tPriorRunTime,
                        this.tNextRunTime,
                        this.cDayOfWeek,
                        this.lActive,
                        this.lDeleted,
                        this.lApproved,
                        this.lAdded,
                        this.nAddFacilityUID,
                        this.nAddUserUID,
                        this.nImportUID,
                        ref nAlertEventUID);
            // Copies the new key back so PrimaryKey and later Update or Delete calls address the
            // saved row.
            this.nAlertEventUID = nAlertEventUID.Value;
            return nAlertEventUID.Value;
        }
        /// <summary>
        /// Updates the alert event.
        /// </summary>
        internal override bool Update(global::bravator.Models.CymeToDataContext db)
        {
            // Stamps the update audit fields first, because nUpdateFacilityUID and nUpdateUserUID
            // are read into the call below.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AlertEvents_UPDATE(
                        this.nAlertEventUID,
                        this.nAlertUID,
                        this.nIntervalType,
                        this.nIntervalTarget,
                        this.tDeliveryTime,
                        this.tPriorRunTime,
                        this.tNextRunTime,
                        this.cDayOfWeek,
                        this.lActive,
                        this.lDeleted,
                        this.lApproved,
                        this.lAdded,
                        this.nUpdateFacilityUID,
                        this.nUpdateUserUID,
                        this.nImportUID);
            // Returns true whenever the procedure call returns; it does not report how many rows
            // changed.
            return true;
        }
        /// <summary>
        /// Deletes the alert event.
        /// </summary>
        internal override byte Delete(global::bravator.Models.CymeToDataContext db)
        {
            // Starts at 0; the procedure writes its result code by reference, and that code is
            // returned as is. No stamp is applied first, so the update user and facility are sent
            // exactly as they are currently set.
            byte? returnvalue = 0;
            db.spl_AlertEvents_DELETE(this.nAlertEventUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnvalue);
            return returnvalue.Value;
        }

        /// <summary>
        /// Primary key column. UpdateCheck.Never keeps it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAlertEventUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public global::System.Guid nAlertEventUID
        {
            get
            {
                return this._nAlertEventUID;
            }
            set
            {
                // Like every column setter in this class, this one assigns the value and raises
                // PropertyChanging and PropertyChanged only when the value differs. Assigning the
                // same value therefore leaves change tracking untouched.
                if ((this._nAlertEventUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAlertEventUID = value;
                    this.SendPropertyChanged("nAlertEventUID");
                }
            }
        }

        /// <summary>
        /// Key of the owning row in Alerts; the Alert association at the end joins on this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAlertUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        [global::bravator.Helpers.ForeignKey("Alert", "Alerts", "nAlertUID")]
        public global::System.Guid nAlertUID
        {
            get
            {
                return this._nAlertUID;
            }
            set
            {
                if ((this._nAlertUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAlertUID = value;
                    this.SendPropertyChanged("nAlertUID");
                }
            }
        }

        /// <summary>
        /// Schedule kind read by getNextRunTime, which acts only on "Daily", "Weekly" or "Monthly".
        /// The column holds at most ten characters, and an empty string passes validation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nIntervalType", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(10)]
        public string nIntervalType
        {
            get
            {
                return this._nIntervalType;
            }
            set
            {
                if ((this._nIntervalType != value))
                {
                    this.SendPropertyChanging();
                    this._nIntervalType = value;
                    this.SendPropertyChanged("nIntervalType");
                }
            }
        }

        /// <summary>
        /// Used only by the monthly schedule, as the day of month. Null and 0 both select the last
        /// day, and values above the month's length are clamped.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nIntervalTarget", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> nIntervalTarget
        {
            get
            {
                return this._nIntervalTarget;
            }
            set
            {
                if ((this._nIntervalTarget != value))
                {
                    this.SendPropertyChanging();
                    this._nIntervalTarget = value;
                    this.SendPropertyChanged("nIntervalTarget");
                }
            }
        }

        /// <summary>
        /// Base of every schedule: its hour and minute are kept, and its date is the point from
        /// which the daily, weekly and monthly steps are taken.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tDeliveryTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public global::System.DateTime tDeliveryTime
        {
            get
            {
                return this._tDeliveryTime;
            }
            set
            {
                if ((this._tDeliveryTime != value))
                {
                    this.SendPropertyChanging();
                    this._tDeliveryTime = value;
                    this.SendPropertyChanged("tDeliveryTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and passed unchanged to both the insert and the update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tPriorRunTime", DbType = "DateTime", CanBeNull = true)]
        public global::System.Nullable<global::System.DateTime> tPriorRunTime
        {
            get
            {
                return this._tPriorRunTime;
            }
            set
            {
                if ((this._tPriorRunTime != value))
                {
                    this.SendPropertyChanging();
                    this._tPriorRunTime = value;
                    this.SendPropertyChanged("tPriorRunTime");
                }
            }
        }

        /// <summary>
        /// Written by UpdateNextRunTime and sent to both procedures, so it should be recomputed
        /// before Insert or Update when the schedule fields change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tNextRunTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public global::System.DateTime tNextRunTime
        {
            get
            {
                return this._tNextRunTime;
            }
            set
            {
                if ((this._tNextRunTime != value))
                {
                    this.SendPropertyChanging();
                    this._tNextRunTime = value;
                    this.SendPropertyChanged("tNextRunTime");
                }
            }
        }

        /// <summary>
        /// Seven-character weekly mask, Monday first. Only '1' marks a selected day, and any other
        /// character counts as unselected.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDayOfWeek", DbType = "NVarChar(7)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(7)]
        public string cDayOfWeek
        {
            get
            {
                return this._cDayOfWeek;
            }
            set
            {
                if ((this._cDayOfWeek != value))
                {
                    this.SendPropertyChanging();
                    this._cDayOfWeek = value;
                    this.SendPropertyChanged("cDayOfWeek");
                }
            }
        }

        /// <summary>
        /// GetList without includeInactive keeps only rows where this value is nonzero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// GetList without includeInactive keeps only rows where this value is 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Passed unchanged to both the insert and the update procedures; no filter in this class
        /// reads it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary>
        /// Passed unchanged to both the insert and the update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Sent only by Insert, after the add stamp has been applied.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent only by Insert, after the add stamp has been applied.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Mapped and overridden here, but not among the arguments of the insert or update
        /// procedure calls above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent by Update after the update stamp, and by Delete as currently set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent by Update after the update stamp, and by Delete as currently set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Mapped and overridden here, but not passed to any of the procedure calls above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Mapped and overridden here, but not passed to any of the procedure calls above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public override global::System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Nullable column, mapped and overridden here, but not passed to any of the procedure
        /// calls above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override global::System.Nullable<global::System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }
        /// <summary>
        /// Nullable, and passed to both the insert and the update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<global::System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// The attributes keep this property out of JSON and JavaScriptSerializer output and hide
        /// it from IntelliSense, and LINQ to SQL joins nAlertUID to the Alerts key. The setter only
        /// stores the reference: it neither changes nAlertUID nor raises change notifications.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore, global::System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Alert_AlertEvent", Storage = "_Alert", ThisKey = "nAlertUID", OtherKey = "nAlertUID", IsForeignKey = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public global::bravator.Models.Alert Alert
        {
            get
            {
                return this._Alert;
            }
            set
            {
                this._Alert = value;
            }
        }
    }
}
