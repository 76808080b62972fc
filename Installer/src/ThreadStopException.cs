/// <summary>
/// Application exception whose parameterless constructor always supplies the same fixed message.
/// </summary>
internal class ThreadStopException : System.ApplicationException {
    public ThreadStopException() : base("Thread Stop Called !") {
    }
}
