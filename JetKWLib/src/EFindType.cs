namespace JetKWLib
{
    public enum EFindType
    {
        EFindType_HRSel = 0,
        EFindType_Midashi = 1,
        EFindType_Midashi_Lite = 4,
        EFindType_XML_Zenbun = 3,
        EFindType_Zenbun = 2,
        /// <summary>
        /// Count member equals the highest value plus one, so it is no valid find type.
        /// </summary>
        ENum_Of_EFindType = 5,
        /// <summary>
        /// The find types the viewer passes to FindStart, numbered after the count member.
        /// </summary>
        FT_AUTO = 6,
        FT_EXTEND = 7,
        FT_SHORTER = 8,
        FT_LONGER = 9
    }
}
