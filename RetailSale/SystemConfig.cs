/*
 * Server-side settings, kept in BzModule.systemConfig. The Is* switches are int rather than bool;
 * the other members are ints plus the ZYYPOTCType string.
 */
namespace RetailSale
{
    /// <summary>
    /// 服务端系统配置(GetCacheSystemConfig)
    /// </summary>
    public class SystemConfig
    {
        public int IsNeedRegistrationSale { get; set; }
        public int IsNeedUploadPrescription { get; set; }
        public int IsSaleCloseAlwaysShow { get; set; }
        public int ZYYPPrescriptionNumber { get; set; }
        public string ZYYPOTCType { get; set; }
        public int NearExpiryDay { get; set; }
        public int WarnExpiryDay { get; set; }
        public int IsPrescriptionPhone { get; set; }
        public int IsPrescriptionDoctor { get; set; }
    }
}
