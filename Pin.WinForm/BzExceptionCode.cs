/*
 * Error codes, grouped as system errors (401, 500) and logical errors (501).
 */
namespace Pin.WinForm
{
    public enum BzExceptionCode
    {
        //系统错误
        UnAuthorized = 401,
        UnExpectedError = 500,

        //逻辑错误
        LogicalError = 501
    }
}
