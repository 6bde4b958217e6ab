using System;

namespace Pin.WinForm
{
    /// <summary>
    /// 用于处理逻辑错误异常
    /// </summary>
    public class BzException : Exception
    {
        /// <summary>
        /// 针对逻辑错误的异常处理构造函数
        /// </summary>
        /// <param name="code">逻辑错误代码</param>
        /// <param name="strErrorMessage">错误提示</param>
        /// <param name="exOrg">原异常</param>
        public BzException(BzExceptionCode code, string strErrorMessage, Exception exOrg = null)
            : base(strErrorMessage, exOrg)
        {
            // Lets callers branch on a code rather than parse the message text.
            ExceptionCode = code;
        }
        /// <summary>
        /// 无具体异常类型的异常处理构造函数
        /// </summary>
        /// <param name="strErrorMessage">错误提示</param>
        /// <param name="exOrg">原异常</param>
        public BzException(string strErrorMessage, Exception exOrg = null)
            : base(strErrorMessage, exOrg)
        {
            // Without an explicit code, the exception is always classed as LogicalError.
            ExceptionCode = BzExceptionCode.LogicalError;
        }

        /// <summary>
        /// 逻辑异常代码
        /// </summary>
        public BzExceptionCode ExceptionCode
        {
            set;
            get;
        }
    }
}
