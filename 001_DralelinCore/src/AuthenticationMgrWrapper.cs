/*
 * Gives static code access to the single IAuthenticationManager held by ServiceLocator, mostly as
 * read-only pass-through properties. The manager is looked up once through the private
 * AuthenticationMgr property and cached in a static field, so all later reads and the one setter
 * go to that same instance. IsDralelinDbSetup is the exception: it asks the locator directly on
 * each read and never fills the cache.
 */
namespace Dralelin.Core
{
    /// <summary>
    /// Static facade over the IAuthenticationManager registered in ServiceLocator; every property
    /// except IsDralelinDbSetup resolves the manager on first use and throws if none is registered.
    /// </summary>
    public static class AuthenticationMgrWrapper
    {
        #region Private Fields

        /// <summary>
        /// Cache filled by the first successful lookup and never cleared, so a manager registered
        /// or replaced in ServiceLocator afterwards is not seen by this class.
        /// </summary>
        private static IAuthenticationManager mAuthenticationMgr;

        #endregion

        #region Public Properties

        /// <summary>
        /// True is returned when IAuthenticationManager instance could not be found.
        /// </summary>
        public static bool IsDralelinDbSetup
        {
            get
            {
                // Uses TryGet so a missing registration gives true rather than an exception;
                // because it bypasses mAuthenticationMgr, the answer follows the locator's current
                // registrations on every read.
                return ServiceLocator.TryGet<IAuthenticationManager>() == null;
            }
        }

        public static bool IsUserLogged
        {
            get
            {
                return AuthenticationMgr.IsUserLogged;
            }
        }

        public static string DefaultAccountPassword
        {
            get
            {
                return AuthenticationMgr.DefaultAccountPassword;
            }
        }

        public static string DefaultUserName
        {
            get
            {
                return AuthenticationMgr.DefaultUserName;
            }
        }

        public static string DefaultUserPassword
        {
            get
            {
                return AuthenticationMgr.DefaultUserPassword;
            }
        }

        public static NumberOfEventsToSyncEnum DefaultNumberOfEventsToSync
        {
            get
            {
                return AuthenticationMgr.DefaultNumberOfEventsToSync;
            }
        }

        public static NumberOfEventsToSyncEnum NumberOfEventsToSync
        {
            get
            {
                return AuthenticationMgr.NumberOfEventsToSync;
            }
        }

        public static string DefaultConnectionName
        {
            get
            {
                return AuthenticationMgr.DefaultConnectionName;
            }
        }

        public static string DefaultConnectionKey
        {
            get
            {
                return AuthenticationMgr.DefaultConnectionKey;
            }
        }

        public static AuthorInfo CurrentAuthor
        {
            get
            {
                return AuthenticationMgr.CurrentAuthor;
            }
        }

        public static User CurrentUser
        {
            get
            {
                return AuthenticationMgr.CurrentUser;
            }
        }

        public static UserLogin CurrentUserLogin
        {
            get
            {
                return AuthenticationMgr.CurrentUserLogin;
            }
        }

        public static bool IsDatabasePresent
        {
            get
            {
                return AuthenticationMgr.IsDatabasePresent;
            }
            // Writes through to the manager, so setting this also triggers the first lookup and
            // throws if nothing is registered.
            set
            {
                AuthenticationMgr.IsDatabasePresent = value;
            }
        }

        public static bool OfflineProgrammingMode
        {
            get
            {
                return AuthenticationMgr.OfflineProgrammingMode;
            }
        }

        public static bool ModuleRequestMode
        {
            get
            {
                return AuthenticationMgr.ModuleRequestMode;
            }
        }

        #endregion

        #region Private Functions

        private static IAuthenticationManager AuthenticationMgr
        {
            get
            {
                // Only a successful Get assigns the field; after a failed lookup it stays null and
                // the next access tries again.
                if (mAuthenticationMgr == null)
                {
                    // this will throw an exception if not found
                    mAuthenticationMgr = ServiceLocator.Get<IAuthenticationManager>();
                }
                return mAuthenticationMgr;
            }
        }

        #endregion
    }
}
