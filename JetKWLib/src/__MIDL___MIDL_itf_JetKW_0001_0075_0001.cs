/*
 * Values run from 1 to 8 by implicit steps, with the same names and numbers as KF's first eight
 * members.
 */
namespace JetKWLib
{
	public enum __MIDL___MIDL_itf_JetKW_0001_0075_0001
	{
		TANBUN_KANZEN = 1,
		TANBUN_FRONT,
		TANBUN_BACK,
		TANBUN_PART,
		FUKUBUN,
		ZENBUN,
		XMLZENBUN,
		LITE,
	}
}
