/*
 * Holds license and instance details as plain public fields with no validation or logic; the date
 * fields are strings and are not parsed here.
 */
namespace EvveRen
{
    public class InstanceLicenseKey
    {
        public int StatusCode;
        public bool IsValid;
        public bool ServerAndNetworkOK;
        public bool IsLifetimeLicense;
        public string ErrorMessage;
        public string InstanceKey;
        public string LicenseKey;
        public string InstanceName;
        public string CreatedDate;
        public string CustomerEmail;
        public string ExpiresDate;
        public string MACIdentifier;
    }
}
