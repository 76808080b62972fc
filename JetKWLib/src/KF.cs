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
		/// <summary>
		/// The kinds the viewer names. Each has a value of its own, because the viewer's switches list
		/// several of them side by side.
		/// </summary>
		KF = 9,
		KF_HTML4 = 10,
		KF_AUTO = 11,
		KF_EXACT = 12,
		KF_STARTWITH = 13,
		KF_STARTWITH_AUTO = 14,
		KF_PARTIAL = 15,
		KF_FORWARD = 16,
		KF_BACKWARD = 17,
		KF_SUCCESSION = 18,
		KF_FRONT = 19,
		KF_PERFECT = 20,
		KF_H = 21,
		KF_HONBUN = 22,
		KF_REVERSED = 23,
		KF_JEDIT_HW = 24,
		KF_JEDIT_SENTENCE = 25,
		KF_JELATE = 26,
		KF_JESYNCO = 27,
		FRONT_WORD = 28,
		PARTIAL = 29,
		TEXT = 30,
		BACK_WORD = 31,
		PAGE_SEARCH = 32,
		ZENIGNORE = 33,
		REGULAR_IGNORE = 34,
		NEXT = 35,
	}
}
