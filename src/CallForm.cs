using System.Windows.Forms;

namespace _050Plus
{
    public class CallForm : Form
    {
        public enum CallAction
        {
            Outgoing,
            Incoming,
            Finish,
            Testcall,
        }

        public enum CallState
        {
            Idle,
        }

        public static CallState mCallState = CallState.Idle;
        private static CallForm callInstance = null;

        public CallForm(string telNumber, CallAction action, string callNumber, int contactId)
        {
            Name = "CallForm";
        }

        public void setCallInstance(CallForm form)
        {
            callInstance = form;
        }

        public static CallForm getCallInstance()
        {
            return callInstance;
        }

        public static CallState getCallState()
        {
            return mCallState;
        }

        public void EndSequence(bool bIncoming)
        {
        }
    }
}
