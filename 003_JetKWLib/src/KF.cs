namespace JetKWLib
{
	/// <summary>
	/// These values must match the native KF constants, because they cross the boundary as I4
	/// integers.
	/// </summary>
	public enum KF
	{
		TANBUN_KANZEN = 1,
		TANBUN_FRONT = 2,
		TANBUN_BACK = 3,
		TANBUN_PART = 4,
		FUKUBUN = 5,
		ZENBUN = 6,
		XMLZENBUN = 7,
		LITE = 8,
	}
}
