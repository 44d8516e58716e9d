namespace SuperGoal
{
    /// <summary>
    /// The client's languages: the protocol LanguageType's numbers, plus British English, which the server sees as en_US.
    /// </summary>
    public enum ClientLanguageType
    {
        de_DE = 1,
        en_US = 2,
        es_ES = 3,
        pt_PT = 5,
        zh_CN = 6,
        zh_HK = 19,
        ru_RU = 20,
        en_UK = 100,
    }
}
