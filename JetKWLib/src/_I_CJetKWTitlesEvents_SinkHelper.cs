/*
 * Keeps the TitleCallback handler delegate and an int cookie, starting as null and zero; its
 * internal constructor limits creation to this assembly.
 */
namespace JetKWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(0x40)]
    public sealed class _I_CJetKWTitlesEvents_SinkHelper : _I_CJetKWTitlesEvents
    {
        public _I_CJetKWTitlesEvents_TitleCallbackEventHandler m_TitleCallbackDelegate = null;
        public int m_dwCookie = 0;

        internal _I_CJetKWTitlesEvents_SinkHelper()
        {
        }
    }
}
