/*
 * Carries a user ID together with a string stored under Finger.
 */
namespace RetailSale
{
    public class UserFingerVo
    {
        public int UserId { get; set; }
        public string Finger { get; set; }
    }
}
