namespace EvveRen
{
    /// <summary>
    /// The licence server's answer to an activation, as LicenseDetails reads it. Public properties,
    /// so System.Text.Json fills them.
    /// </summary>
    public class ActivateLicenseResult
    {
        public bool activated { get; set; }
        public string error { get; set; }
        public ActivateLicenseInstance instance { get; set; }
        public ActivateLicenseMeta meta { get; set; }
    }

    public class ActivateLicenseInstance
    {
        public string id { get; set; }
    }

    public class ActivateLicenseMeta
    {
        public string customer_name { get; set; }
        public string customer_email { get; set; }
        public int store_id { get; set; }
        public int product_id { get; set; }
    }
}
