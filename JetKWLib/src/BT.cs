/*
 * Gives each book type an integer code; BOOKTYPE_ALL alone is negative (-1), and the others are
 * written partly in hex and partly in decimal.
 */
namespace JetKWLib
{
    public enum BT
    {
        BOOKTYPE_ALL = -1,
        BOOKTYPE_CHINA_JAPAN = 0x21,
        BOOKTYPE_EIWA = 0x20,
        BOOKTYPE_GENDAI = 0x40,
        BOOKTYPE_HYAKKA = 80,
        BOOKTYPE_IPPAN = 0x60,
        BOOKTYPE_JAPAN_CHINA = 0x31,
        BOOKTYPE_JAPAN_CHINA_KOREA_ENGLISH = 0x33,
        /// <summary>
        /// Written in decimal, 50 is 0x32, which falls between the 0x31 and 0x33 members.
        /// </summary>
        BOOKTYPE_JAPAN_KOREA = 50,
        BOOKTYPE_KANWA = 0x10,
        BOOKTYPE_KOKUGO = 0,
        BOOKTYPE_KOREA_JAPAN = 0x22,
        BOOKTYPE_MANUAL = 0x80,
        BOOKTYPE_RUIGO = 0x70,
        BOOKTYPE_WAEI = 0x30
    }
}
