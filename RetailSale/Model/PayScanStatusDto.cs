/*
 * Holds a payment query result; pay_channel and pay_amt start empty, not null, until assigned.
 */
namespace RetailSale.Model
{
    /// <summary>
    /// 扫描付款码后，查询支付结果返回值
    /// </summary>
    public class PayScanStatusDto
    {
        public bool PayStatus { get; set; }
        public string pay_channel { get; set; } = "";
        public string pay_amt { get; set; } = "";
    }
}
