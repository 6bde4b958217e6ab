/*
 * Holds url and LoginId strings, both null until they are assigned.
 */
namespace RetailSale.Model
{
    public class TZPayOrderVo
    {
        public string url { get; set; }
        public string LoginId { get; set; }
    }
}
