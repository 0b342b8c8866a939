/// <summary>
/// Holds localized UI strings for each language as plain serializable data: an array of Language
/// entries, each grouping its texts into one struct per screen or popup. Unity's serializer fills
/// these by field name, so a renamed field loses its stored text, and a section missing from the
/// data leaves that struct's strings null.
/// </summary>
[System.Serializable]
public struct LanguageWrapper 
{
    /// <summary>
    /// Entries keep their data order, and nothing here prevents two entries from sharing the same
    /// name.
    /// </summary>
    public Language[] languages;

    /// <summary>
    /// Language is a class, unlike its sections, so passing a Language shares one object. Reading a
    /// section such as menu copies the struct, and edits to that copy do not reach the Language.
    /// </summary>
    [System.Serializable]
    public class Language
    {
        public string name;
        public MenuTexts menu;
        public SettingsTexts settings;
        public LoadingTexts loading;
        public ScoreUI scoreUI;
        public EnjoyPopup enjoyPopup;
        public RatePopup ratePopup;
        public SorryPopup sorryPopup;
        public ShareTexts share;
        public ShareScreenshotPopup shareScreenshot;
        public ShareLoading shareLoading;
        public Tutorial tutorial;
        public Skins skins;
    }

    [System.Serializable]
    public struct LoadingTexts
    {
      public string locating;
      public string joining;
    }

    [System.Serializable]
    public struct MenuTexts
    {
        public string last;
        public string lastScore;
        public string lastRank;
        public string lastKill;
        public string best;
        public string highscore;
        public string bestRank;
        public string bestKill;
        public string nickPlaceholder;
        public string newController;
        public string skins;
    }

    [System.Serializable]
    public struct RatePopup
    {
        public string title;
        public string message;
        public string ok;
        public string later;
        public string no;
    }

    [System.Serializable]
    public struct ScoreUI
    {
        public string capturedBlocks;
        public string playerRank;
        public string killCount;
    }

    [System.Serializable]
    public struct EnjoyPopup
    {
        public string title;
        public string message;
        public string ok;
        public string no;
    }

    [System.Serializable]
    public struct SettingsTexts
    {
        public string swipe;
        public string rightDPad;
        public string leftDPad;
        public string ok;
    }

    [System.Serializable]
    public struct SorryPopup
    {
        public string title;
        public string message;
        public string ok;
    }

    [System.Serializable]
    public struct ShareTexts
    {
      public string game;
      public string lastScore;
      public string bestScore;
      public string caption;
    }

    [System.Serializable]
    public struct ShareScreenshotPopup
    {
      public string title;
      public string message;
      public string share;
    }

    [System.Serializable]
    public struct ShareLoading
    {
      public string title;
      public string message;
    }

    [System.Serializable]
    public struct Tutorial
    {
      /// <summary>
      /// These field names use underscores, and the data keys must spell them the same way.
      /// </summary>
      public string message_one;
      public string message_two;
    }

    [System.Serializable]
    public struct Skins
    {
      public string share;
    }

}
