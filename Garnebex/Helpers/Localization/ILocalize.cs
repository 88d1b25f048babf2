/*
 * Contract for a platform service that supplies the current culture.
 */
using System.Globalization;

namespace Garnebex.Helpers.Localization
{
	public interface ILocalize
	{
		CultureInfo GetCurrentCultureInfo();
		void SetLocale();
    }
}
