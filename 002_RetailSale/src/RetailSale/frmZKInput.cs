using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;

namespace RetailSale
{
    // SKELETON: compile-only placeholder, to be replaced by the working dialog
    public partial class frmZKInput : BaseForm
    {
        public double SaleZK;
        public string PName;
        public bool IsChangePrice;
        public bool IsCheckOk;
    }
}
