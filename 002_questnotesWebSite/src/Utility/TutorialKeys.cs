namespace questnotesWebSite.Utility
{
    /// <summary>
    /// TutorialUtility.ShowTutorial に渡す TutorialResource のキー
    /// </summary>
    public static class TutorialKeys
    {
        public const string Quest = "Quest";
        public const string Board = "Board";
        public const string GameOver = "GameOver";
    }
}
