/*
 * Parses the languages JSON from Resources and keeps, in a static field, the entry whose name
 * equals the English system-language name. The field stays null if no entry matches, and a later
 * match overwrites an earlier one.
 */
using UnityEngine;

public class LanguageHandler
{
    #region Fields

    public static LanguageWrapper.Language language = null;

    #endregion Fields

    #region Methods

    public static void InitializeLanguage()
    {
        LanguageWrapper languages = JsonUtility.FromJson<LanguageWrapper>((Resources.Load("languages") as TextAsset).text);

        SystemLanguage systemLanguage = SystemLanguage.English;

        foreach (LanguageWrapper.Language language in languages.languages)
        {
            if (language.name.Equals(systemLanguage.ToString()))
            {
                LanguageHandler.language = language;
            }
        }
    }

    #endregion Methods
}
