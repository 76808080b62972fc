namespace JetKWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType((short) 0x40)]
    public sealed class _ICJetKWFindParameterEvents_SinkHelper : _ICJetKWFindParameterEvents
    {
        /// <summary>
        /// Cookie from connecting this sink; keep it to disconnect.
        /// </summary>
        public int m_dwCookie = 0;

        internal _ICJetKWFindParameterEvents_SinkHelper()
        {
        }
    }
}
