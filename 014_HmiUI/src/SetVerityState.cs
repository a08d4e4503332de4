/*
 * Holds the input box, the XJInput settings and the Verfity choice that a PatternState uses to
 * attach a validation handler, starting with a VerifyNumber state. Callers set InputBox, InputUser
 * and VerfityInput and then call SetEvent, which hands this object to the current state. A state
 * that does not match the choice replaces itself through SetState and calls SetEvent again.
 */
using Hmi.UI.UserControls;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class SetVerityState
    {
        private PatternState CurrentState;
        /// <summary>
        /// The states cast this to TextBox, so a TextBox must be assigned before SetEvent.
        /// </summary>
        private Control control = new Control();
        private XJInput inputUser = new XJInput();
        private Verfity verfity = Verfity.None;
        public SetVerityState()
        {
            CurrentState = new VerifyNumber();
         
        }

        public Control InputBox
        {
            get
            {
                return control;
            }
            set { control = value; }
        }

        public XJInput InputUser 
        {
            get
            {
                return inputUser;
            }
            set
            {
                inputUser = value;
            }
        }

        public Verfity VerfityInput
        {
            get
            {
                return verfity;
            }
            set
            {
                verfity = value;
            }
        }

        /// <summary>
        /// Only replaces the state; no handler is attached until SetEvent runs.
        /// </summary>
        public void SetState(PatternState S)
        {
            CurrentState = S;
        }

        public void SetEvent()
        {
            // With no state set, nothing happens.
            if (CurrentState != null) CurrentState.SetVerityPattern(this);
        }
    }
}
