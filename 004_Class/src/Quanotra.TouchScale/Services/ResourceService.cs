/*
 * Looks up localized strings through the global scale function provider, and falls back to text
 * the caller already has whenever no provider has been assigned.
 */
using Quanotra.TouchScale;

namespace Quanotra.TouchScale.Services
{
	/// <summary>
	/// Provides simple methods to retrieve localized strings
	/// from the scale function provider
	/// </summary>
	class ResourceService
	{
		/// <summary>
		/// Without a provider the key itself comes back, so GetString("Save") yields "Save".
		/// </summary>
		static public string GetString(string name)
		{
            if (ScaleOtherFunctionProvider.GetInstance() != null)
            {
                return ScaleOtherFunctionProvider.GetInstance().GetString(name);
            }
            else
            {
                return name;
            }
		}
        /// <summary>
        /// With a provider only name is passed on, and defaultValue is used solely when the
        /// provider is null.
        /// </summary>
        static public string GetString(string name, string defaultValue)
        {
            if (ScaleOtherFunctionProvider.GetInstance() != null)
            {
                return ScaleOtherFunctionProvider.GetInstance().GetString(name);
            }
            else
            {
                return defaultValue;
            }
        }
	}
}
