namespace JetKWLib
{
    public enum EMatchType
    {
        EMatchType_Bubun = 4,
        EMatchType_Kanzen = 1,
        EMatchType_Kouhou = 3,
        EMatchType_Zenpou = 2,
        /// <summary>
        /// Shares the value 4 with EMatchType_Bubun, so the two are equal when compared.
        /// </summary>
        ENum_Of_MatchType = 4,
        /// <summary>
        /// The names the viewer uses: a whole word, its head, its tail or any part, with the values of
        /// Kanzen, Zenpou, Kouhou and Bubun above. BEGIN (0) names no match of its own.
        /// </summary>
        MT_WORD = 1,
        MT_HEAD = 2,
        MT_TAIL = 3,
        MT_PARTIAL = 4,
        BEGIN = 0
    }
}
