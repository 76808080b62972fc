/*
 * Info codes run from 0 to 0x2c without gaps. The SYSTEMINFO_ names are aliases that mark bounds,
 * and SYSTEMINFO_LAST, 0x2d, is one past ETP and equals the count of the 45 distinct values.
 */
namespace JetKWLib
{
	public enum __MIDL___MIDL_itf_JetKW_0001_0075_0005
	{
		SFQ = 0,
		STS = 0x1,
		TCO = 0x2,
		TCR = 0x3,
		TCC = 0x4,
		TBR = 0x5,
		TTO = 0x6,
		TTR = 0x7,
		TTS = 0x8,
		MCO = 0x9,
		MCR = 0xa,
		MCC = 0xb,
		MBR = 0xc,
		MTO = 0xd,
		MTR = 0xe,
		MTS = 0xf,
		MCE = 0x10,
		MTE = 0x11,
		ICE = 0x12,
		ITE = 0x13,
		ICS = 0x14,
		ITS = 0x15,
		HCS = 0x16,
		HTS = 0x17,
		HTX = 0x18,
		MTP = 0x19,
		STP = 0x1a,
		TTP = 0x1b,
		KTP = 0x1c,
		/// <summary>
		/// Shares 0x1c with KTP, so ToString on that value may return either name.
		/// </summary>
		SYSTEMINFO_NUMTYPE_LAST = 0x1c,
		MCH = 0x1d,
		TCH = 0x1e,
		HCF = 0x1f,
		ICF = 0x20,
		ITI = 0x21,
		ITA = 0x22,
		SPR = 0x23,
		CDY = 0x24,
		KOP = 0x25,
		KWD = 0x26,
		SYSTEMINFO_START_SELECTCONTENT = 0x27,
		CTP = 0x27,
		LTP = 0x28,
		HTP = 0x29,
		XTP = 0x2a,
		ITP = 0x2b,
		ETP = 0x2c,
		SYSTEMINFO_END_SELECTCONTENT = 0x2c,
		SYSTEMINFO_LAST = 0x2d,
	}
}
