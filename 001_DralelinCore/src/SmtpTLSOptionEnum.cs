/*
 * SMTP TLS options: disabled is 0, TLS is 1 and StartTLS is 2.
 */
namespace Dralelin.Core
{
    public enum SmtpTLSOptionEnum
    {
        Disabled = 0,
        TLS = 1,
        StartTLS = 2
    }
}
