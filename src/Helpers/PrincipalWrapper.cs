/*
 * Implements IPrincipal around a NorbetraUser, so code that reads the thread's principal can reach
 * that user, a culture and the application state; role checks become the user's group membership
 * checks.
 */
using bravator.Models;
using System.Globalization;
using System.Security.Principal;
using System.Web;
namespace bravator.Helpers {
    public class PrincipalWrapper : IPrincipal {
        /// <summary>
        /// Starts as NullUser, but the constructor always replaces it with the user passed in.
        /// </summary>
        NorbetraUser currentuser = NorbetraUser.NullUser;
        HttpApplicationState application = null;
        CultureInfo userLocale = null;

        public PrincipalWrapper(NorbetraUser user, CultureInfo locale = null, HttpApplicationState app = null) {
            currentuser = user;
            application = app;
            userLocale = locale;
        }

        public IIdentity Identity {
            get {
                return null; // not used so far
            }
        }

        /// <summary>
        /// A role name is checked as a group name of the wrapped user.
        /// </summary>
        public bool IsInRole(string role) {
            return currentuser.IsMemberOfGroup(role);
        }

        public NorbetraUser CurrentUser {
            get {
                return currentuser;
            }
            set {
                currentuser = value;
            }
        }

        /// <summary>
        /// Holds the culture the caller supplied, or null when none was given.
        /// </summary>
        public CultureInfo UserLocale { 
            get {
                return this.userLocale;
            }
            set {
                this.userLocale = value;
            }
        }

        public HttpApplicationState ApplicationState {
            get {
                return application;
            }
            set {
                application = value;
            }
        }
    }
}
