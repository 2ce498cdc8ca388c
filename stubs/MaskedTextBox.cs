// Stand-in for MaskedTextBox.ValidateText, which Mono's Windows Forms leaves unimplemented (it
// throws NotImplementedException). Compiled into SendMedClient off Windows, where this internal
// type takes precedence over System.Windows.Forms' own: it is the real MaskedTextBox, whose
// ValidateText parses the text as its ValidatingType and raises TypeValidationCompleted (its own
// event, since the base class keeps the raising of that event to itself).
extern alias SWF;

using System.ComponentModel;

namespace System.Windows.Forms
{
    internal class MaskedTextBox : SWF::System.Windows.Forms.MaskedTextBox
    {
        public new event TypeValidationEventHandler TypeValidationCompleted;

        public new object ValidateText()
        {
            object valore = null;
            string messaggio = string.Empty;
            try
            {
                if (ValidatingType != null)
                {
                    valore = TypeDescriptor.GetConverter(ValidatingType).ConvertFromString(Text);
                }
            }
            catch (Exception ex)
            {
                messaggio = ex.Message;
            }
            if (TypeValidationCompleted != null)
            {
                TypeValidationCompleted(this, new TypeValidationEventArgs(ValidatingType, valore != null, valore, messaggio));
            }
            return valore;
        }
    }
}
