/*
 * Defines logging severity levels, each with a Description attribute holding its uppercase display
 * label.
 */
using System.ComponentModel;

namespace BrideTor.LoggingUtility.Enums;

public enum LoggingType
{
    [Description("EMPTY")]
    Empty = 0,
    
    [Description("DEBUG")]
    Debug = 1,
    
    [Description("ERROR")]
    Error = 2,
    
    [Description("SOFT ERROR")]
    SoftError = 3,
    
    [Description("HARD ERROR")]
    HardError = 4,
}
