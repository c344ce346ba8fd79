/*
 * Converts languages in both directions between the UI's Language enum and the SupportedLanguages
 * enum of the general settings client. Each method has fourteen cases matched by name, so a
 * language converted one way and back returns the same member. Any value not listed, including an
 * integer cast to either enum, throws ArgumentOutOfRangeException rather than falling back to a
 * default language.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.Models;
using GeneralSettingsSupportedLanguages = LANDETRO.WebMonitor.UI.Services.GeneralSettings.SupportedLanguages;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    public static class GeneralSettingsServiceConverter
    {
        /// <summary>
        /// Reading direction: a language reported by the settings client becomes the model value.
        /// For example, SupportedLanguages.Portugese gives Language.Portugese. Matching by name
        /// keeps the result right even if the two enums number their members differently.
        /// </summary>
        public static Language ToLanguage(GeneralSettingsSupportedLanguages supportedLanguage)
        {
            switch (supportedLanguage)
            {
                case GeneralSettingsSupportedLanguages.English:
                    return Language.English;
                case GeneralSettingsSupportedLanguages.SimplifiedChinese:
                    return Language.SimplifiedChinese;
                case GeneralSettingsSupportedLanguages.TraditionalChinese:
                    return Language.TraditionalChinese;
                case GeneralSettingsSupportedLanguages.French:
                    return Language.French;
                case GeneralSettingsSupportedLanguages.German:
                    return Language.German;
                case GeneralSettingsSupportedLanguages.Italian:
                    return Language.Italian;
                case GeneralSettingsSupportedLanguages.Russian:
                    return Language.Russian;
                case GeneralSettingsSupportedLanguages.Spanish:
                    return Language.Spanish;
                case GeneralSettingsSupportedLanguages.Arabic:
                    return Language.Arabic;
                case GeneralSettingsSupportedLanguages.Dutch:
                    return Language.Dutch;
                case GeneralSettingsSupportedLanguages.Portugese:
                    return Language.Portugese;
                case GeneralSettingsSupportedLanguages.Polish:
                    return Language.Polish;
                case GeneralSettingsSupportedLanguages.Turkish:
                    return Language.Turkish;
                case GeneralSettingsSupportedLanguages.Czech:
                    return Language.Czech;
                // There is no fallback, so an unknown language is an error rather than being
                // treated as English.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Writing direction, the inverse of ToLanguage case for case. A language added to one enum
        /// needs a case in both methods, or it throws here or in ToLanguage.
        /// </summary>
        public static GeneralSettingsSupportedLanguages ToSupportedLanguage(Language language)
        {
            switch (language)
            {
                case Language.English:
                    return GeneralSettingsSupportedLanguages.English;
                case Language.SimplifiedChinese:
                    return GeneralSettingsSupportedLanguages.SimplifiedChinese;
                case Language.TraditionalChinese:
                    return GeneralSettingsSupportedLanguages.TraditionalChinese;
                case Language.French:
                    return GeneralSettingsSupportedLanguages.French;
                case Language.German:
                    return GeneralSettingsSupportedLanguages.German;
                case Language.Italian:
                    return GeneralSettingsSupportedLanguages.Italian;
                case Language.Russian:
                    return GeneralSettingsSupportedLanguages.Russian;
                case Language.Spanish:
                    return GeneralSettingsSupportedLanguages.Spanish;
                case Language.Arabic:
                    return GeneralSettingsSupportedLanguages.Arabic;
                case Language.Dutch:
                    return GeneralSettingsSupportedLanguages.Dutch;
                case Language.Portugese:
                    return GeneralSettingsSupportedLanguages.Portugese;
                case Language.Polish:
                    return GeneralSettingsSupportedLanguages.Polish;
                case Language.Turkish:
                    return GeneralSettingsSupportedLanguages.Turkish;
                case Language.Czech:
                    return GeneralSettingsSupportedLanguages.Czech;
                default:
                    // Any Language value outside the fourteen listed ends here, so nothing
                    // unrecognised is ever sent to the settings client.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
