/*
 * Defines SecurityProtocolType constants by casting SslProtocols members through their underlying
 * integer value.
 */
using System.Security.Authentication;

namespace System.Net
{
    public static class SecurityProtocolTypeExtensions
    {
        public const SecurityProtocolType Tls12 = (SecurityProtocolType)SslProtocols.Tls12;
        public const SecurityProtocolType Tls11 = (SecurityProtocolType)SslProtocols.Tls11;
        /// <summary>
        /// default yields the enum's zero value.
        /// </summary>
        public const SecurityProtocolType SystemDefault = default(SecurityProtocolType);
    }
}
