namespace JetKWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(0x40)]
    public sealed class _IJetKWEntEvents_SinkHelper : _IJetKWEntEvents
    {
        public _IJetKWEntEvents_FindCallbackEventHandler m_FindCallbackDelegate = null;
        /// <summary>
        /// Connection cookie for this sink, kept so it can be unadvised later.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Forwards the engine's progress event; with no handler attached the call is silently
        /// ignored and aCancel keeps its incoming value.
        /// </summary>
        public  void FindCallback(ulong hContent, JETKWEFindingStatus aStatus, int aProgressRate, int aItemCount, ref int aCancel)
        {
            if (m_FindCallbackDelegate != null)
            {
                // aCancel is passed by reference, so a value the handler assigns flows back to the
                // native caller.
                m_FindCallbackDelegate(hContent, aStatus, aProgressRate, aItemCount, ref aCancel);
                return;
            }
        }

        internal _IJetKWEntEvents_SinkHelper()
        {
        }
    }
}
