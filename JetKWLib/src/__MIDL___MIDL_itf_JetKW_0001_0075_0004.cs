/*
 * Direction codes -1 and 1; the default value 0 names neither.
 */
namespace JetKWLib
{
	public enum __MIDL___MIDL_itf_JetKW_0001_0075_0004
	{
		PREV = -1,
		NEXT = 1,
	}
}
