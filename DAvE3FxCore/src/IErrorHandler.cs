namespace DAvE3FxCore
{
    /// <summary>
    /// Fatal comes first, so it is the default value; an unassigned Severity field reads as Fatal.
    /// The other names are the spellings the parts use: names of one kind share one value.
    /// </summary>
    public enum Severity { Fatal, Warning, Error, Information,
        error = Error, ERROR = Error, severity_error = Error, Critical = Error, SevereError = Error,
        SystemFailure = Error, kCritical = Error, SEVERE = Error,
        severity_warning = Warning, kWarning = Warning, CAUTION = Warning,
        info = Information, Info = Information, Normal = Information };

    /// <summary>
    /// The three function framework class will call these functions to show
    /// errors occuring in any level
    /// </summary>
    public interface IErrorHandler
    {
        void ShowError(string errSrc, string errName, string errDesc, Severity errType);
    }

    /// <summary>
    /// Log interface for DAvE and client to use
    /// </summary>
    public interface ILog
    {
        void CreateLogFile(string fileName);
        void ShowLogs();
        void AddEvent(string eventName, string eventDesc);
    }
}
