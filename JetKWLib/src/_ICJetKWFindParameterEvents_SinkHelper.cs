/*
 * Stores one delegate per find-parameter event plus an int cookie, all starting as null or zero;
 * only code in this assembly can construct it.
 */
namespace JetKWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(0x40)]
    public sealed class _ICJetKWFindParameterEvents_SinkHelper : _ICJetKWFindParameterEvents
    {
        /// <summary>
        /// Each handler field stays null until assigned.
        /// </summary>
        public _ICJetKWFindParameterEvents_FindStartEventHandler m_FindStartDelegate = null;
        public _ICJetKWFindParameterEvents_FindStopEventHandler m_FindStopDelegate = null;
        public _ICJetKWFindParameterEvents_CheckCancelEventHandler m_CheckCancelDelegate = null;
        public int m_dwCookie = 0;

        internal _ICJetKWFindParameterEvents_SinkHelper()
        {
        }
    }
}
