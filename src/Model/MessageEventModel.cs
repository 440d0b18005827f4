/*
 * Pairs a MessageCode with its message text as event arguments.
 */
using System;

namespace BriraZo.Model
{
    public class MessageEventModel : EventArgs
    {
        public MessageCode Code { get; set; }
        public string Message { get; set; }
        public MessageEventModel(MessageCode code)
        {
            this.Code = code;
            // Set only here, so later changes to Code leave Message as it was.
            this.Message = ((Enum)code).ToDescription();
        }
    }
}
