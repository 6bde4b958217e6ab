using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;

namespace RetailSale
{
    // SKELETON: compile-only placeholder, to be replaced by the working dialog
    public partial class frmPayCheck : BaseForm
    {
        public double PayAmount;
        public string AuthCode;
        public bool PayStatus;
        public string pay_amt;
        public string pay_channel;
        public int PayType;
    }
}
