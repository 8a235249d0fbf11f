/*
 * Wraps at most one legacy license as a resolver: it reports a group only while License is set and
 * builds a fresh group object on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using Unity.Licensing.EntitlementContext;

namespace Unity.Licensing.EntitlementResolver.LegacyLicense
{
    public class LegacyUnityLicenseResolver : IResolver
    {
        /// <summary>
        /// Settable at any time; since the group methods are iterators, the value used is the one
        /// present when the sequence is enumerated, not when it was requested.
        /// </summary>
        public LegacyUnityLicense License { get; set; } = null;

        public LegacyUnityLicenseResolver()
        { }

        public LegacyUnityLicenseResolver(LegacyUnityLicense license)
        {
            License = license;
        }

        /// <summary>
        /// True exactly when a license is set; the license is not checked here.
        /// </summary>
        public bool HasEntitlementGroups()
        {
            return License != null;
        }

        /// <summary>
        /// Yields zero or one group; the null check runs on enumeration, so a null license gives an
        /// empty sequence rather than the group constructor's ArgumentNullException.
        /// </summary>
        public IEnumerable<IEntitlementGroup> GetAllEntitlementGroups()
        {
            if (License != null)
                yield return new LegacyLicenseEntitlementGroup(License);
        }

        /// <summary>
        /// Filtering is deferred and applies IsValidInContext to each group, so nothing is
        /// evaluated until the result is enumerated.
        /// </summary>
        public IEnumerable<IEntitlementGroup> GetAllEntitlementGroupsValidInContext(IContextProvider context)
        {
            return GetAllEntitlementGroups()
                .Where(eg => eg.IsValidInContext(context));
        }
    }

    /// <summary>
    /// Entitlement names granted by legacy licenses; the feature mappings and the time-limited flag
    /// draw on these constants, so a changed value changes what parsed licenses grant.
    /// </summary>
    public static class LegacyEntitlements
    {
        public const string UseEditor = "com.unity.editor";
        public const string UseEditorUi = "com.unity.editor.ui";
        public const string UseEditorHeadless = "com.unity.editor.headless";
        public const string UseClusterRendering = "com.unity.editor.cluster";
        public const string UseDarkSkin = "com.unity.editor.dark-skin";
        public const string DisableEditorAnalytics = "com.unity.editor.disable-editor-analytics";
        public const string DisableSplashScreen = "com.unity.editor.disable-splash-screen";
        public const string UseLegacyEmbeddedFlag = "com.unity.editor.legacy.embedded";
        public const string UseLegacyProFlag = "com.unity.editor.legacy.pro";
        public const string UseLegacyTeamLicense = "com.unity.editor.legacy.team-license";
        public const string BuildForAndroid = "com.unity.editor.platforms.android";
        public const string BuildForAndroidPro = "com.unity.editor.platforms.android.pro";
        public const string BuildForiOS = "com.unity.editor.platforms.ios";
        public const string BuildForiOSPro = "com.unity.editor.platforms.ios.pro";
        public const string BuildForNintendo3Ds = "com.unity.editor.platforms.nintendo3ds";
        public const string BuildForPS4 = "com.unity.editor.platforms.ps4";
        public const string BuildForUwp = "com.unity.editor.platforms.uwp";
        public const string BuildForWinRtPro = "com.unity.editor.platforms.uwp.pro";
        public const string BuildForVita = "com.unity.editor.platforms.vita";
        public const string BuildForXboxOne = "com.unity.editor.platforms.xboxone";
        public const string BuildForPzazz = "com.unity.editor.platforms.pzazz";
        public const string DisableWatermarking = "com.unity.editor.watermarks.disable";
        public const string UseEduWatermark = "com.unity.editor.watermarks.edu";
        public const string UsePrototypingWatermark = "com.unity.editor.watermarks.prototyping";
        public const string UseTrialWatermark = "com.unity.editor.watermarks.trial";
        public const string UseTimeLimitedLicense = "com.unity.editor.time-limited-license";
        public const string UseUnityForSmallThings = "com.unity.tiny";
    }
}
