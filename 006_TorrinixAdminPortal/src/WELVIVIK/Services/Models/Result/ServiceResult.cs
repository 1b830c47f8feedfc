/*
 * Holds the outcome of a service call as a ResultType plus either a value or an error message.
 * Failed and Successed are computed from Type, and the non-generic ServiceResult supplies
 * factories that set Type together with the message or value.
 */
namespace WELVIVIK.Services.Models.Result
{
    public class ServiceResult<T>
    {
        public string ErrorMessage
        {
            get; set;
        }

        public bool Failed
        {
            get
            {
                // Failed and Successed both read Type, so a Type other than Error or Success makes
                // both false.
                return Type == ResultType.Error;
            }
        }

        public bool Successed
        {
            get
            {
                return Type == ResultType.Success;
            }
        }
  
        public ResultType Type
        {
            get; set;
        }

        public T? Value
        {
            get; set;
        }
    }

    public class ServiceResult : ServiceResult<object>
    {
        /// <summary>
        /// Private, so code outside this class gets non-generic results only from Error(string) and
        /// Success().
        /// </summary>
        private ServiceResult() : base() { }

        internal static ServiceResult<T> Error<T>(string message)
        {
            return new ServiceResult<T>()
            {
                Type = ResultType.Error,
                ErrorMessage = message
            };
        }

        internal static ServiceResult Error(string message)
        {
            return new ServiceResult()
            {
                Type = ResultType.Error,
                ErrorMessage = message
            };
        }

        /// <summary>
        /// Only Type and Value are set; ErrorMessage keeps its default.
        /// </summary>
        internal static ServiceResult<T> Success<T>(T value)
        {
            return new ServiceResult<T>()
            {
                Type = ResultType.Success,
                Value = value
            };
        }

        internal static ServiceResult Success()
        {
            return new ServiceResult()
            {
                Type = ResultType.Success
            };
        }
    }


}
