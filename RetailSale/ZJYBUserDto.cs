/*
 * Person record from an insurance query: one baseinfo object and a list of insuinfo entries.
 */
using System.Collections.Generic;

namespace RetailSale
{
    /// <summary>
    /// 医保人员信息(1101 output)
    /// </summary>
    public class ZJYBUserDto
    {
        /// <summary>
        /// Both members start non-null, so a reply that lacks either one leaves an empty object or
        /// an empty list instead of null.
        /// </summary>
        public ZJYBBaseinfoDto baseinfo { get; set; } = new ZJYBBaseinfoDto();
        public List<ZJYBInsuinfoDto> insuinfo { get; set; } = new List<ZJYBInsuinfoDto>();
    }
    public class ZJYBBaseinfoDto
    {
        public string psn_no { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string certno { get; set; }
        public string exp_content { get; set; }
        /// <summary>
        /// age is decimal, unlike the other basic fields, which are strings.
        /// </summary>
        public decimal age { get; set; }
    }
    public class ZJYBInsuinfoDto
    {
        public string psn_insu_stas { get; set; }
        public string insutype { get; set; }
        public string insuplc_admdvs { get; set; }
    }
}
