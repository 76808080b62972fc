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
        ENum_Of_MatchType = 4
    }
}
