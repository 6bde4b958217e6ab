/*
 * Carries an audit outcome: a signed-byte status, message text and FID.
 */
namespace RetailSale.Model
{
    public class AuditResultVo
    {
        public sbyte AuditStatus { get; set; }
        public string Message { get; set; }
        public int FID { get; set; }
    }
}
