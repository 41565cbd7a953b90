/*
 * Base type that gives subclasses a settable error flag and error message.
 */
namespace DBAccess
{
    class ErrorHandler
    {
        public bool isError { get; set; }
        public string errorDescription { get; set; }
    }
}
