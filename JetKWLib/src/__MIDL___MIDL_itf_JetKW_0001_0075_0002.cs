/*
 * Book kinds with gapped values. BOOKTYPE_KOKUGO is 0, so default and unset fields read as it, and
 * BOOKTYPE_ALL is -1.
 */
namespace JetKWLib
{
	public enum __MIDL___MIDL_itf_JetKW_0001_0075_0002
	{
		BOOKTYPE_KOKUGO = 0,
		BOOKTYPE_KANWA = 16,
		BOOKTYPE_EIWA = 32,
		BOOKTYPE_CHINA_JAPAN = 33,
		BOOKTYPE_KOREA_JAPAN = 34,
		BOOKTYPE_WAEI = 48,
		BOOKTYPE_JAPAN_CHINA = 49,
		BOOKTYPE_JAPAN_KOREA = 50,
		BOOKTYPE_JAPAN_CHINA_KOREA_ENGLISH = 51,
		BOOKTYPE_GENDAI = 64,
		BOOKTYPE_HYAKKA = 80,
		BOOKTYPE_IPPAN = 96,
		BOOKTYPE_RUIGO = 112,
		BOOKTYPE_MANUAL = 128,
		BOOKTYPE_ALL = -1,
	}
}
