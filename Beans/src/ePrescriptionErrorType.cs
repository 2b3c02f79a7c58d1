/*
 * E-prescription error kinds; NoError is 3, so the default value 0 is ServerUnreachable.
 */
namespace Beans
{
    public enum ePrescriptionErrorType
    {
        // Error types
        ServerUnreachable, 
        InvalidParameters, 
        NoDataReturned, 
        NoError, 
        Unauthorized, 
        RejectedByPolicy, 
        PasswordExpired,
        UserDisabled
    }
}
