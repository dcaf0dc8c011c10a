/*
 * Holds an access token, refresh token and expiry time, fixed at construction, and judges whether
 * the token can still be used.
 */
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Common.Authentication
{
    public class AuthToken(string accessToken, string refreshToken, DateTime tokenExpireTime)
    {
        string _accessToken = accessToken;
        string _refreshToken = refreshToken;
        DateTime _tokenExpireTime = tokenExpireTime;

        public string AccessToken
        {
            get { return _accessToken; }
        }
        public string RefreshToken
        {
            get { return _refreshToken; }
        }
        public DateTime TokenExpireTime
        {
            get { return _tokenExpireTime; }
        }

        public int RTI_Id { get; set; }

        public bool IsExpired
        {
            get
            {
                // There is a 100-second margin: a token expiring 50 seconds from Time.Now already
                // counts as expired.
                return TokenExpireTime < Time.Now.AddSeconds(100);
            }
        }

        public bool IsValid
        {
            get
            {
                // A token is valid only with a non-empty access token and at least 100 seconds
                // left.
                return !string.IsNullOrEmpty(_accessToken) && !IsExpired;
            }
        }

        /// <summary>
        /// Lets a (access, refresh, expiry) tuple be assigned wherever an AuthToken is expected;
        /// RTI_Id stays 0.
        /// </summary>
        public static implicit operator AuthToken((string accessToken, string refreshToken, DateTime tokenExpireTime) token)
        {
            return new AuthToken(token.accessToken, token.refreshToken, token.tokenExpireTime);
        }
    }
}
