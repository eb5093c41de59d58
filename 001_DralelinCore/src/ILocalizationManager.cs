using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;

namespace Dralelin.Core
{
    /// <summary>
    /// Raised when CurrentLanguage changes, so listeners can reload their texts.
    /// </summary>
    public delegate void LanguageChangedDelegate(object sender, EventArgs e);

    /// <summary>
    /// this class implement the service interface only for the object building and the xaml editor (ex : name of the current ressource), but the managment of the language occurs in the module infrastructure
    /// </summary>
    public interface ILocalizationManager : IServiceInterface
    {
        /// <summary>
        /// Raised after the current language is changed.
        /// </summary>
        event LanguageChangedDelegate LanguageChanged;

        /// <summary>
        /// Source of localized strings; UICulture selects which translation is read.
        /// </summary>
        ResourceManager ResourceManager { get; set; }
        CultureInfo UICulture { get; }

        LanguageEnum CurrentLanguage { get; set; }
        String CurrentLanguageName { get; }

        //used to update the control dynamically in wpf
        void AddLocalization(ILocExtension localization);

        /// <summary>
        /// Extensions registered through AddLocalization; each is refreshed on a language change.
        /// </summary>
        List<ILocExtension> Localizations { get; }

    }
}
