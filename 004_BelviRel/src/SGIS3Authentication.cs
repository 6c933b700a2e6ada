/*
 * Wraps a result holding an access token string and an error message string.
 */
namespace BelviRel
{
    public class SGIS3Authentication
    {
        public SGIS3AuthenticationResult result { get; set; }
    }

    public class SGIS3AuthenticationResult
    {
        public string accessToken { get; set; }
        public string errMsg { get; set; }
    }
}
