/*
 * Wraps a User record with security state: its security groups, administrator and configuration
 * rights, a mobile flag and an active facility. The public constructor computes the flags once,
 * reading memberships through the lazily loaded SecurityGroups list, and picks a default facility
 * unless the application runs as the customer portal. CurrentUser finds the signed-in instance in
 * the session's "user" entry or on the thread principal, and returns NullUser rather than null.
 * The field checks match UCIData rows and security group field links against the cached group
 * list. Facility lookups follow user-to-facility links, or contact-to-facility links in portal
 * mode, and can reuse a data context that the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using GuidHelper;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    //Extends the User Linq to SQL object with additional featuers for Security
    public class NorbetraUser
    {
        /// <summary>
        /// Null until the SecurityGroups getter first loads it, and nothing here resets it
        /// afterwards, so group changes made later in the database are not seen by this instance.
        /// </summary>
        private List<SecurityGroup> securityGroups;
        private User user;
        /// <summary>
        /// The three flags are set only in the public constructor or by NullUser; isMobile keeps
        /// its default of false whenever the constructor skips the mobile check.
        /// </summary>
        private bool isAdministrator;
        private bool canConfigure;
        private bool isMobile;

        //CurrentUser, as saved in the session
        public static NorbetraUser CurrentUser
        {
            get
            {
                // Callers make the implicit assumption that this function will either return a valid NorbetraUser object or NullUser. Do not return null, which contradicts that assumption.
                if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session["user"] != null)
                {
                    var s = HttpContext.Current.Session;

                    if (s["user"] == null)
                    {
                        MTLogger.Log("NorbetraUser No CurrentUser - session['user'] is null", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
                        return NullUser;
                    }

                    // The cast assumes the session entry is a NorbetraUser; an entry of any other
                    // type throws InvalidCastException instead of falling through to the
                    // principal.
                    NorbetraUser norbetraUser = ((NorbetraUser)s["user"]);
                    return norbetraUser;
                }

                // Special implementation
                // Web API calls don't set the HttpContext or Session, but they do set the current principal and we can retrieve the current user from there
                PrincipalWrapper principal = Thread.CurrentPrincipal as PrincipalWrapper;
                // Reached when there is no HttpContext, no session or no "user" entry; the as-cast
                // yields null unless the thread principal is a PrincipalWrapper.
                if (principal == null)
                {
                    MTLogger.Log("NorbetraUser No CurrentUser - principal is null", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
                    return NullUser;
                }

                if (principal.CurrentUser == null)
                {
                    MTLogger.Log("NorbetraUser No CurrentUser - principal.CurrentUser is null", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
                    return NullUser;
                }

                return principal.CurrentUser;
            }
        }

        /// <summary>
        /// Builds a new placeholder on every read, so two reads never return the same object. Its
        /// empty group list means every group test is false, and a field check is false wherever
        /// active security group links exist.
        /// </summary>
        internal static NorbetraUser NullUser
        {
            get
            {
                return new NorbetraUser
                {
                    user = new User
                    {
                        nUserUID = KnownGuids.GuidNewRecord,
                        cUsername = "NULL",
                        cFirstName = "NULL",
                        cLastName = "NULL",
                        lActive = -1,
                        lDeleted = 0
                    },
                    canConfigure = false,
                    isAdministrator = false,
                    securityGroups = new List<SecurityGroup>()
                };
            }
        }

        /// <summary>
        /// Cached Facility for activeFacility; GetActiveFacility reloads it whenever its UID no
        /// longer matches activeFacility.
        /// </summary>
        private Facility activeFacilityObject = null;
        private Guid activeFacility = KnownGuids.GuidNewRecord;

        protected NorbetraUser()
        {
        }

        /// <summary>
        /// A null user throws on the log line below before any field is set.
        /// </summary>
        public NorbetraUser(User user)
        {
            MTLogger.Log(string.Format("NorbetraUser() - nUserUID: {0} cUserName: {1}", user.nUserUID, user.cUsername), Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
            this.user = user;

            bool isMetTeamCustomerPortal = ApplicationMode.Current == ModuleType.METTeamCustomerPortal;

            // In portal mode the mobile check is skipped, so isMobile stays false.
            this.isMobile = !isMetTeamCustomerPortal && IsMobileInstance();
            // IsMemberOfGroup reads SecurityGroups, so this first call loads the group list from
            // the database and the next call reuses it.
            this.isAdministrator = IsMemberOfGroup("Administrator");
            // Configuration rights follow from administrator rights, so isAdministrator has to be
            // computed first.
            this.canConfigure = (IsMemberOfGroup("Configuration") || isAdministrator);
            // Outside portal mode this is the user's default facility link, or else the first
            // assigned facility.
            this.activeFacility = isMetTeamCustomerPortal ? KnownGuids.GuidNewRecord : GetDefaultFacility();
        }

        public Guid nUserUID
        {
            get { return this.user.nUserUID; }
        }

        public string cUsername
        {
            get { return this.user.cUsername; }
        }

        public bool IsAdministrator
        {
            get { return this.isAdministrator; }
        }

        public bool IsMobile
        {
            get { return this.isMobile; }
        }

        public bool CanConfigure
        {
            get { return this.canConfigure; }
        }

        public Guid ActiveFacility
        {
            get { return this.activeFacility; }
        }

        public bool IsMobileInstance()
        {
            return MetMobile.IsMobileInstance();
        }

        /// <summary>
        /// True whenever the session holds any "remote" value; unlike CurrentUser, this expects
        /// HttpContext.Current and its Session to be non-null.
        /// </summary>
        public bool IsRemoteInstance()
        {
            return (HttpContext.Current.Session["remote"] != null);
        }

        /// <summary>
        /// The token is created lazily, once per session: a new GUID with its four hyphens removed,
        /// so 36 characters become 32 hex digits. Later calls in the same session return it
        /// unchanged, and the token lives in the session rather than in this object.
        /// </summary>
        public string GetAccessToken()
        {
            if (HttpContext.Current.Session["auth_token"] == null)
            {
                string token = Guid.NewGuid().ToString().Replace("-", String.Empty);
                HttpContext.Current.Session["auth_token"] = token;
                MTLogger.Log("Current session access token is missing - Generated new access token (User: " + cUsername + " Session: " + HttpContext.Current.Session.SessionID + ")", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
            }

            return (string)HttpContext.Current.Session["auth_token"];
        }

        /// <summary>
        /// Uses UCIData rows whose property is either "Enabled" or "Visible", so a link on either
        /// row grants access. No rows means allowed, rows but no active links means denied, and
        /// otherwise access needs one shared group. For example, with one Visible row linked to
        /// groups A and B, a user in B gets true and a user in neither gets false.
        /// </summary>
        public bool HasAccess(string cModel, string cField)
        {
            using (var db = new CymeToDataContext())
            {
                var ucis = from x in db.UCIData
                           where x.cModel == cModel &&
                              x.cField == cField &&
                              x.lDeleted == 0 &&
                              x.lActive != 0 &&
                              (x.cProperty == "Enabled" || x.cProperty == "Visible")
                           select x;

                // If there is not any UCI object for the field, the field will appear for all users
                if (!ucis.Any())
                    return true;

                // Links are paired with the matching rows without any state filter; the next query
                // keeps only active, undeleted links and projects their group UIDs.
                var defualtToDisplay = from sgfl in db.SecurityGroupFieldLinks
                                        from u in ucis
                                        where sgfl.nUCIDataUID == u.nUCIDataUID
                                        select new { sgfl, u };

                var defualtFilterTodisplay = from x in defualtToDisplay
                                                   where x.sgfl.lDeleted == 0 && x.sgfl.lActive != 0
                                                   select x.sgfl.nSecurityGroupUID;

                // If there is not any security group field link object for the field, the field is hidden from all users
                if (!defualtFilterTodisplay.Any())
                    return false;

                // The outer source is the in-memory list, so this runs as LINQ to Objects and the
                // group UID query is sent to the database when Count() enumerates it.
                var groups = from securityGroup in this.securityGroups
                             join @group in defualtFilterTodisplay on securityGroup.nSecurityGroupUID equals @group
                             select 1;

                // A user in two linked groups makes the count 2, which still returns true.
                return groups.Count() > 0;
            }
        }

        /// <summary>
        /// Same rule as HasAccess, but only "Visible" rows count, so a field that has only an
        /// "Enabled" row stays visible to every user.
        /// </summary>
        public bool IsFieldVisible(string cModel, string cField)
        {
            using (var db = new CymeToDataContext())
            {
                var ucis = from x in db.UCIData
                           where x.cModel == cModel &&
                              x.cField == cField &&
                              x.cProperty == "Visible" &&
                              x.lDeleted == 0 &&
                              x.lActive != 0
                           select x;

                // If there is not any UCI object for the field, the field will appear for all users
                if (!ucis.Any())
                    return true;

                var filteredFieldsVisibility = from sgfl in db.SecurityGroupFieldLinks
                                               from u in ucis
                                               where sgfl.nUCIDataUID == u.nUCIDataUID
                                               select new { sgfl, u };

                var filteredFieldsVisibilityDeleted = from x in filteredFieldsVisibility
                                          where x.sgfl.lDeleted == 0 && x.sgfl.lActive != 0 
                                          select x.sgfl.nSecurityGroupUID;

                // If there is not any security group field link object for the field, the field is hidden from all users
                if (!filteredFieldsVisibilityDeleted.Any())
                    return false;

                var groups = from securityGroup in this.securityGroups
                             join @group in filteredFieldsVisibilityDeleted on securityGroup.nSecurityGroupUID equals @group
                             select 1;

                return groups.Count() > 0;
            }
        }

        /// <summary>
        /// Same rule as HasAccess, but only "Enabled" rows count, so a field that has only a
        /// "Visible" row stays enabled for every user.
        /// </summary>
        public bool IsFieldEnabled(string cModel, string cField)
        {
            using (var db = new CymeToDataContext())
            {
                var ucis = from x in db.UCIData
                           where x.cModel == cModel &&
                              x.cField == cField &&
                              x.cProperty == "Enabled" &&
                              x.lDeleted == 0 &&
                              x.lActive != 0
                           select x;

                // If there is not any UCI object for the field, the field will be enabled for all users
                if (!ucis.Any())
                    return true;

                var filteredFieldsVisibility = from sgfl in db.SecurityGroupFieldLinks
                                               from u in ucis
                                               where sgfl.nUCIDataUID == u.nUCIDataUID
                                               select new { sgfl, u };

                var filteredFieldsVisibilityDeleted = from x in filteredFieldsVisibility
                                                      where x.sgfl.lDeleted == 0 && x.sgfl.lActive != 0
                                                      select x.sgfl.nSecurityGroupUID;

                // If there is not any security group field link object for the field, the field is disabled for all users
                if (!filteredFieldsVisibilityDeleted.Any())
                    return false;

                var groups = from securityGroup in this.securityGroups
                             join @group in filteredFieldsVisibilityDeleted on securityGroup.nSecurityGroupUID equals @group
                             select 1;

                return groups.Count() > 0;
            }
        }

        /// <summary>
        /// Opens a data context only outside portal mode; the overload taking a context repeats the
        /// portal check so that it can also be called on its own.
        /// </summary>
        public Guid GetDefaultFacility()
        {
            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
                return KnownGuids.GuidNewRecord;

            using (var db = new CymeToDataContext())
                return GetDefaultFacility(db);
        }

        internal Guid GetDefaultFacility(CymeToDataContext db)
        {
            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
                return KnownGuids.GuidNewRecord;

            // Needs a link that is active, not deleted, belongs to this user and is flagged as
            // default; no ordering is applied, so the database decides which one is returned when
            // several match.
            FacilityUserLink defaultLink = db.FacilityUserLink.FirstOrDefault(link =>
                link.lActive != 0 &&
                link.lDeleted == 0 &&
                link.nUserUID == this.user.nUserUID &&
                link.lDefault != 0);

            if (defaultLink != null)
                return defaultLink.nFacilityUID;
            else
            {
                // With no default link, the fallback calls the parameterless
                // GetAssignedFacilities, which opens its own data context instead of using db.
                List<Facility> facilities = GetAssignedFacilities();

                if (facilities == null || facilities.Count == 0)
                    return KnownGuids.GuidNewRecord;

                return facilities[0].nFacilityUID;
            }
        }

        /// <summary>
        /// A UID that GuidHandler.IsNewRecord accepts is stored without any lookup. Any other UID
        /// has to be one of the user's assigned facilities; otherwise an exception is thrown and
        /// activeFacility keeps its old value. The cached facility object is not cleared here,
        /// because GetActiveFacility detects the UID change itself.
        /// </summary>
        public void SetActiveFacility(Guid FacilityUID)
        {
            if (GuidHandler.IsNewRecord(FacilityUID))
            {
                this.activeFacility = FacilityUID;
            }
            else
            {
                List<Facility> facilities = GetAssignedFacilities();
                Facility facility = facilities.FirstOrDefault(l => l.nFacilityUID == FacilityUID);

                if (facility == null)
                    throw new Exception(L.__("CANNOT_SET_ACTIVE_FACILITY_TO_FACILITY_THAT_HAS_NOT_BEEN_ASSIGNED_USER_MSG"));

                this.activeFacility = FacilityUID;
            }
        }

        public Facility GetActiveFacility()
        {
            using (var db = new CymeToDataContext())
                return GetActiveFacility(db);
        }

        /// <summary>
        /// Returns null when GuidHandler.IsNewRecord accepts activeFacility. Otherwise it reuses
        /// the cached object while its UID matches, and calls Facility.Retrieve with db only when
        /// the cache is empty or stale.
        /// </summary>
        public Facility GetActiveFacility(CymeToDataContext db)
        {
            if (GuidHandler.IsNewRecord(this.activeFacility))
                return null;

            if (this.activeFacilityObject == null || (this.activeFacilityObject != null && this.activeFacilityObject.nFacilityUID != this.activeFacility))
            {
                this.activeFacilityObject = Facility.Retrieve(ActiveFacility, db);
            }

            return this.activeFacilityObject;
        }

        public List<Facility> GetAssignedFacilities()
        {
            using (var db = new CymeToDataContext())
                return GetAssignedFacilities(db);
        }

        /// <summary>
        /// In portal mode, facilities are reached through the user's active contacts and their
        /// facility contact links; otherwise through the user's own facility user links. Only
        /// active, undeleted links count.
        /// </summary>
        public List<Facility> GetAssignedFacilities(CymeToDataContext db)
        {
            List<Guid> links = new List<Guid>();

            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
            {
                List<Guid> allMappedContactsForUser = db.Contacts
                    .Where(c => c.nUserUID == this.nUserUID && c.lActive != 0 && c.lDeleted == 0)
                    .Select(c => c.nContactUID).ToList();

                // Runs one link query per contact; for example, three contacts cause three
                // queries, and their UIDs are appended to one list.
                foreach (Guid contact in allMappedContactsForUser)
                {
                    links.AddRange(db.FacilityContactLink.Where(fcl => fcl.nContactUID == contact && fcl.lActive != 0 && fcl.lDeleted == 0)
                        .Select(fcl => fcl.nFacilityUID).ToList());
                }
            }
            else
            {
                links.AddRange(db.FacilityUserLink
                    .Where(ful => ful.nUserUID == this.nUserUID && ful.lActive != 0 && ful.lDeleted == 0)
                    .Select(ful => ful.nFacilityUID).ToList());
            }

            // No links gives an empty list, never null.
            if (!links.Any())
                return new List<Facility>();

            List<Facility> facilities = new List<Facility>();

            // Distinct makes a facility reached through two contacts appear once. Each facility is
            // then fetched with its own query, and a UID with no matching row adds null to the
            // list.
            foreach (Guid link in links.Distinct().ToList())
                facilities.Add(db.Facilities.FirstOrDefault(f => f.nFacilityUID == link));

            return facilities;
        }

        /// <summary>
        /// Reads the stored cPassword afresh from the database rather than from the wrapped User; a
        /// user who is missing, inactive or deleted yields an empty string.
        /// </summary>
        public string GetPasswordHash()
        {
            using (var db = new CymeToDataContext())
            {
                User foundUser = db.Users.FirstOrDefault(link =>
                    link.lActive != 0 &&
                    link.lDeleted == 0 &&
                    link.nUserUID == this.user.nUserUID);

                return foundUser == null ? string.Empty : foundUser.cPassword;
            }
        }

        /// <summary>
        /// Compares names with ordinal, case-sensitive equality, so "administrator" does not match
        /// "Administrator".
        /// </summary>
        public bool IsMemberOfGroup(string GroupName)
        {
            foreach (SecurityGroup tmpGroupRights in this.SecurityGroups)
            {
                if (tmpGroupRights.cGroupName == GroupName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the groups only on first access, keeping memberships and groups that are both
        /// active and not deleted; the list is then cached for the lifetime of this object.
        /// </summary>
        public List<SecurityGroup> SecurityGroups
        {
            get
            {
                if (this.securityGroups == null)
                {
                    using (CymeToDataContext db = new CymeToDataContext())
                    {
                        IQueryable<SecurityGroup> q = from membership in db.SecurityGroupMembers
                                                      join securityGroup in db.SecurityGroups on membership.nSecurityGroupUID equals securityGroup.nSecurityGroupUID
                                                      where membership.lActive != 0 && membership.lDeleted == 0 && securityGroup.lActive != 0 && securityGroup.lDeleted == 0
                                                      && membership.nUserUID == this.user.nUserUID
                                                      select securityGroup;

                        try
                        {
                            // FirstOrDefault runs one query to test for rows, and ToList then runs
                            // the full query a second time.
                            if (q.FirstOrDefault() != null)
                                this.securityGroups = q.ToList();
                            else
                                this.securityGroups = new List<SecurityGroup>();
                        }
                        catch
                        {
                            // Any failure in either query leaves an empty cached list, so the user
                            // belongs to no groups until a new NorbetraUser is built.
                            this.securityGroups = new List<SecurityGroup>();
                        }
                    }
                }

                return this.securityGroups;
            }
        }
    }
}
