/*
 * Decides once per process which module this web instance runs as and caches that choice, lets a
 * remote session count as METCal, and defines attributes that tag controllers or actions with
 * allowed modes and per-mode alternate views.
 */
using System;
using System.Web;

namespace bravator.Helpers
{
    public enum ModuleType
    {
        INVALID = -1,
        METTeam = 0,
        METCal = 1,
        METTeamExpress = 2,
        METTeamMobile = 3,
        METTeamCustomerPortal = 4,
        METTeamCommerce = 5,
        METTeamApi = 6,
        ALL = 99
    }

    /// <summary>
    /// Mode of this web instance: the "ApplicationMode" app setting, else Express when only an
    /// Express licence is loaded, else MET/TEAM.
    /// </summary>
    public static class ApplicationMode
    {
        /// <summary>
        /// Null until Current is first read or set; the first read fixes the mode, so later changes
        /// to the setting or the licences are not seen.
        /// </summary>
        private static ModuleType? current;

        public static ModuleType Current
        {
            get
            {
                if (current == null)
                {
                    ModuleType mode;
                    // Parsing ignores case and also accepts numbers, so a setting of "2" gives
                    // METTeamExpress; a blank or unparseable setting falls back to the licence
                    // check.
                    if (!Enum.TryParse(Config.GetSetting("ApplicationMode", string.Empty), true, out mode))
                        mode = Licensing.licensedModules.ContainsKey(ModuleType.METTeamExpress) && !Licensing.licensedModules.ContainsKey(ModuleType.METTeam)
                            ? ModuleType.METTeamExpress : ModuleType.METTeam;
                    current = mode;
                }
                return current.Value;
            }
            set { current = value; }
        }

        /// <summary>
        /// METCal for a remote (MET/CAL) session, else Current.
        /// </summary>
        public static ModuleType CurrentOrMetCal
        {
            // Any non-null "remote" session value counts; with no request or no session this is
            // simply Current.
            get { return HttpContext.Current?.Session?["remote"] != null ? ModuleType.METCal : Current; }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
    public class AllowedModesAttribute : Attribute
    {
        public AllowedModesAttribute(params ModuleType[] modes)
        {
            AllowedModes = modes;
        }

        public ModuleType[] AllowedModes { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class AlternateViewAttribute : Attribute
    {
        public ModuleType Mode { get; set; }
        public string AlternateView { get; set; }
    }
}
