/*
 * Two result codes: JFIND_OK is zero and JFIND_NG is minus one.
 */
namespace JetKWLib
{
	public enum __MIDL___MIDL_itf_JetKW_0001_0075_0003
	{
		JFIND_OK = 0,
		JFIND_NG = -1,
	}
}
