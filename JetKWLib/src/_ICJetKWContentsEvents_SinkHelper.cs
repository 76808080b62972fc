/*
 * Holds the handler delegate for KWContentsCallback plus an int cookie, starting as null and zero;
 * the internal constructor lets only this assembly create one.
 */
namespace JetKWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(0x40)]
    public sealed class _ICJetKWContentsEvents_SinkHelper : _ICJetKWContentsEvents
    {
        public _ICJetKWContentsEvents_KWContentsCallbackEventHandler m_KWContentsCallbackDelegate = null;
        public int m_dwCookie = 0;

        internal _ICJetKWContentsEvents_SinkHelper()
        {
        }
    }
}
