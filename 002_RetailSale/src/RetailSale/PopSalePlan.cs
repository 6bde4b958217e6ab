using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;

namespace RetailSale
{
    // SKELETON: compile-only placeholder, to be replaced by the working dialog
    public partial class PopSalePlan : BaseForm
    {
        public string PlanName;
        public List<int> ActivityIds;
        public DataRow Ret;
    }
}
