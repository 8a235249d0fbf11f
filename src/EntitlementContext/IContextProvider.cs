/*
 * Declares what a caller hands in to tell which context values hold where its entitlements are used.
 */
namespace Unity.Licensing.EntitlementContext
{
    public interface IContextProvider
    {
        /// <summary>
        /// The caller's value for this key, or null when it has none.
        /// </summary>
        string GetValue(string key);
    }
}
