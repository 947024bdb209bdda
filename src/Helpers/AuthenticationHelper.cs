/*
 * Decides from the "Login - Use Windows Authentication" system default whether Windows or SAML2
 * sign-in is on, and whether SAML2 in particular is on. Both methods require the setting to be
 * active, then read its trimmed value and check it against codes that differ by application mode;
 * each logs its result.
 */
using Fluke.Calibration.Logger;
using bravator.Models;

namespace bravator.Helpers
{
	public class AuthenticationHelper
	{
        public static bool IsWindowsOrSaml2AuthEnabled()
        {
            bool isWindowsOrSaml2AuthEnabled;
            // An inactive setting returns false at once, without reading the value.
            isWindowsOrSaml2AuthEnabled = SystemDefault.IsActive("Login - Use Windows Authentication");
            // A missing value becomes "0", which matches no code; in METTeamCustomerPortal mode
            // only "2" or "4" pass, otherwise "1" to "4", so " 3 " is true only outside that mode.
            if (isWindowsOrSaml2AuthEnabled)
            {
                //Regardless of whether we are using Single-Sign On , we are going to respect it - If enabled, the old default would also be respected.
                string windowsAuthDefault = SystemDefault.GetValue("Login - Use Windows Authentication", "")?.Trim() ?? "0";

                //Check if we are MTCP or MTI
                if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
                    isWindowsOrSaml2AuthEnabled = windowsAuthDefault.Equals("2") || windowsAuthDefault.Equals("4");
                else
                    isWindowsOrSaml2AuthEnabled = windowsAuthDefault.Equals("1") || windowsAuthDefault.Equals("2") || windowsAuthDefault.Equals("3") || windowsAuthDefault.Equals("4");
            }

            MTLogger.Log($"IsWindowsOrSaml2AuthEnabled: {isWindowsOrSaml2AuthEnabled}");
            return isWindowsOrSaml2AuthEnabled;
        }

        public static bool UseSaml2Authentication()
        {
            bool useSaml2Authentication;
            useSaml2Authentication = SystemDefault.IsActive("Login - Use Windows Authentication");
            if (useSaml2Authentication)
            {
                // Accepted codes are a subset of IsWindowsOrSaml2AuthEnabled's ("4" in portal
                // mode, "3" or "4" otherwise), so true here implies true there.
                string windowsAuthDefault = SystemDefault.GetValue("Login - Use Windows Authentication", "")?.Trim() ?? "0";
                //Check if we are using PI or MTCP
                if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
                    useSaml2Authentication = windowsAuthDefault.Equals("4");
                else
                    useSaml2Authentication = windowsAuthDefault.Equals("3") || windowsAuthDefault.Equals("4");
            }

            MTLogger.Log($"UseSaml2Authentication: {useSaml2Authentication}");
            return useSaml2Authentication;
        }
	}
}
