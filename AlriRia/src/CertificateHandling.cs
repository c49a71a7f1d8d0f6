using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public static class CertificateHandling
{
    /// <summary>
    /// True if the certificate handler has been setup previously.
    /// </summary>
    private static bool handlerIsSetup = false;
    /// <summary>
    /// Callback used to validate the certificate in an SSL conversation
    /// </summary>
    /// <param name="sender">Sender information.</param>
    /// <param name="cert">Certificate information.</param>
    /// <param name="chain">Chain information.</param>
    /// <param name="policyErrors">Errors related to the policy.</param>
    /// <returns>True if the platform reported no policy errors.</returns>
    private static bool ValidateServerCertificate(
        object sender,
        X509Certificate cert,
        X509Chain chain,
        SslPolicyErrors policyErrors)
    {
        // The connection is accepted only when the platform reports no chain, name or availability
        // errors, so the default validation result is kept.
        return policyErrors == SslPolicyErrors.None;
    }

    /// <summary>
    /// Setup the certificate handler.
    /// </summary>
    public static void SetupCertificateHandler()
    {
        // if the handler hasn't been setup already
        if (!handlerIsSetup)
        {
            // setup the validation callback
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(ValidateServerCertificate);

            // mark the handler as being setup already
            handlerIsSetup = true;
        }
    }
}
