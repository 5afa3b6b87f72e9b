/*
 * Defines severity levels and a logged error record whose computed properties give the level's
 * name for display and say whether exception text was stored.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System;

    public enum ErrorLevelEnum
    {
        Info,
        Error,
        Warning,
        Fatal
    }

    public class Error
    {
        public int Id { get; set; }
        public DateTime Timestamp { get; set; }
        public ErrorLevelEnum ErrorLevel { get; set; }
        public string Message { get; set; }
        public string Exception { get; set; }
        public string FormattedErrorLevel { get { return ErrorLevel.ToString(); } }
        /// <summary>
        /// False for both null and empty strings, so a blank exception column counts as having no
        /// details.
        /// </summary>
        public bool HasExceptionDetails { get { return (!string.IsNullOrEmpty( Exception )); } }
    }
}
