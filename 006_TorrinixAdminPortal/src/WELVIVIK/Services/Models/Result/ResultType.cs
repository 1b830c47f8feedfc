/*
 * Three outcome kinds; Unknown, being first, is the default value.
 */
namespace WELVIVIK.Services.Models.Result;

public enum ResultType
{
    Unknown,
    
    Success,
    
    Error
}
