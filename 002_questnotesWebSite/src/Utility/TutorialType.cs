namespace questnotesWebSite.Utility
{
    /// <summary>
    /// チュートリアルの種類。名前は TutorialResource のキーです。
    /// </summary>
    public enum TutorialType
    {
        ActiveAction,
        OpenBoardActive,
    }
}
