/*
 * Checks the IsValid string extension against unsigned tokens built here with a chosen exp, plus
 * non-token text and null.
 */
using System;
using System.Text;
using Xunit;
using ZenriDex.Authentication;

namespace ZenriDex.Tests.Authentication
{
    public class TokenValidityTests
    {
        static string Jwt(DateTimeOffset exp)
        {
            // Base64url without padding, as a JWT's segments are encoded.
            string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            return B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"sub\":\"demo\",\"exp\":" + exp.ToUnixTimeSeconds() + "}") + ".";
        }

        [Fact]
        public void A_token_is_valid_until_it_expires()
        {
            // Five minutes either side of now makes the result independent of small clock delays.
            Assert.True(Jwt(DateTimeOffset.UtcNow.AddMinutes(5)).IsValid());
            Assert.False(Jwt(DateTimeOffset.UtcNow.AddMinutes(-5)).IsValid());
            Assert.False("not-a-token".IsValid());
            Assert.False(((string)null).IsValid());
        }
    }
}
