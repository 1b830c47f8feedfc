using System.ComponentModel;

/// <summary>
/// Each Description gives a lowercase name, which may serve as a style or lookup key; changing it
/// changes that name.
/// </summary>
public enum EventSeverity
{
    
    /// <summary>
    /// Normal status
    /// </summary>
    [Description("normal")]
    Normal,
    
    /// <summary>
    /// Informational event that might have some impact. 
    /// </summary>
    [Description("info")]
    Info,

    /// <summary>
    /// Positive status. 
    /// </summary>
    [Description("success")]
    Success,
    
    /// <summary>
    /// Warning because the device is in a condition that is outside of normal operational conditions and continuous operation may have functional or safety effect that must be investigated. 
    /// </summary>
    [Description("warning")]
    Warning,

    /// <summary>
    /// Error events indicate a problem that prevent the device to be available in part or in full.
    /// </summary>
    [Description("error")]
    Error
}
