/// <summary>
/// Severity levels for LogError, numbered upward from Debug = 1 to Critical = 5.
/// </summary>
public enum EAnalyticsErrorSeverity
{
    Debug = 1,
    Info,
    Warning,
    Error,
    Critical
}
