namespace RetailSale
{
    // SKELETON: to be joined to frmSalesRegistration
    public partial class frmMorphine : frmSalesRegistration
    {
    }
}
namespace RetailSale { public partial class frmMorphine { public int IsNotCheckQuantity; } }
