// Device-locale plug-in stand-in: the device's region and language, read from the machine's culture
// (United States and English where the culture names none).
using System.Globalization;

public static class PreciseLocale
{
    public static string GetRegion()
    {
        string name = CultureInfo.CurrentCulture.Name;
        try
        {
            return string.IsNullOrEmpty(name) ? "US" : new RegionInfo(name).TwoLetterISORegionName;
        }
        catch (System.ArgumentException)
        {
            return "US";
        }
    }

    public static string GetLanguage()
    {
        string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        return string.IsNullOrEmpty(language) || language == "iv" ? "en" : language;
    }
}
