// Facebook SDK stand-in: the results that sign-in and Graph API callbacks receive, and the access token.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    class Result : ILoginResult, IGraphResult
    {
        /// <summary>
        /// Only the error is set here: Cancelled stays false and the raw result and dictionary stay
        /// empty, unlike the SDK, which fills them from the response.
        /// </summary>
        public Result(string error)
        {
            Error = error;
            RawResult = string.Empty;
            ResultDictionary = new Dictionary<string, object>();
        }

        public string Error { get; private set; }
        public bool Cancelled { get; private set; }
        public string RawResult { get; private set; }
        public IDictionary<string, object> ResultDictionary { get; private set; }
        public AccessToken AccessToken { get { return AccessToken.CurrentAccessToken; } }
    }

    public class AccessToken
    {
        public AccessToken(string tokenString, string userId)
        {
            TokenString = tokenString;
            UserId = userId;
        }

        /// <summary>The token of the signed-in user; null while nobody is signed in.</summary>
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; private set; }
        public string UserId { get; private set; }
    }
}
