namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The engine as the program holds it: its calls from IJetKWEnt and its FindCallback event. new on
    /// this interface creates JetKWEntClass through the CoClass attribute.
    /// </summary>
    [ComImport, CoClass(typeof(JetKWEntClass)), Guid("C3CD5062-C425-4967-9309-3862B7EBDB3F")]
    public interface JetKWEnt : IJetKWEnt, _IJetKWEntEvents_Event
    {
    }
}
