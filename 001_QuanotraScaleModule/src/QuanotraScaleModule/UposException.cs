/*
 * An exception that carries a numeric error code and a message. The message comes either from the
 * caller or from a built-in table of descriptions keyed by UposExceptionErrorCode values. Each
 * instance builds its own table through InitErrorDic during construction, and Message returns the
 * chosen text, or the base Exception message when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.RenneTor
{
    public class UposException : Exception
    {
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The dictionary is a per-instance field, so it is empty on each new object and gets
        /// filled once per construction. The Count guard only stops a second fill on the same
        /// instance, where Add would otherwise throw on a duplicate key.
        /// </summary>
        private void InitErrorDic()
        {
            if (dicErrorCodeMessage.Count > 0) return;
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_CLOSED, "An attempt was made to access a closed Device");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_CLAIMED, "An attempt was made to access a Physical Device that is claimed by another Control instance");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_NOTCLAIMED, "An attempt was made to access an exclusive - use device that must be claimed before the method or property set action can be used");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_NOSERVICE, "The Control cannot communicate with the Service,normally because of a setup or configuration error.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_DISABLED, "Cannot perform this operation while the Device is disabled");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_ILLEGAL, "An attempt was made to perform an illegal or unsupported operation with the Device, or an invalid parameter value was used.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_NOHARDWARE, "The Physical Device is not connected to the system or is not powered on.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_OFFLINE, "The Physical Device is off - line.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_NOEXIST, "The file name(or other specified value) does not exist.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_EXISTS, "The file name(or other specified value) already exists.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_FAILURE, "The Device cannot perform the requested procedure,even though the Physical Device is connected to the system, powered on, and on-line.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_TIMEOUT, "The Service timed out waiting for a response from the Physical Device, or the Control timed out waiting for a response from the Service.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_BUSY, "The current Service state does not allow this request");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_EXTENDED, "A device category-specific error condition occurred.");
            dicErrorCodeMessage.Add((int)UposExceptionErrorCode.E_DEPRECATED, "The requested operation can not be performed since it has been deprecated");
        }

        /// <summary>
        /// The field initializer runs before either constructor body calls InitErrorDic, so the
        /// dictionary exists when InitErrorDic fills it.
        /// </summary>
        Dictionary<int, string> dicErrorCodeMessage = new Dictionary<int, string>();

        /// <summary>
        /// An unknown code leaves ErrorMessage null, so Message falls back to the base message,
        /// while code 5, for example, gives the E_ILLEGAL text.
        /// </summary>
        public UposException(int code)
        {
            InitErrorDic();
            this.ErrorCode = code;
            dicErrorCodeMessage.TryGetValue(code, out string message);
            this.ErrorMessage = message;
        }

        /// <summary>
        /// The caller's message replaces the table entry for this code, but only in this instance's
        /// private table, which nothing reads afterwards.
        /// </summary>
        public UposException(int code, string message)
        {
            InitErrorDic();

            this.ErrorCode = code;
            this.ErrorMessage = message;

            dicErrorCodeMessage[ErrorCode] = message;
        }

        /// <summary>
        /// ErrorMessage takes precedence and is null only for an unknown code or a null message
        /// argument.
        /// </summary>
        public override string Message
        {
            get { return this.ErrorMessage ?? base.Message; }
        }
    }
}
