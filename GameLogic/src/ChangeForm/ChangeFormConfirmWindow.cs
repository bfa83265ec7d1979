using System;
using UIManager;

namespace ChangeForm
{
    /// <summary>
    /// Asks to confirm the new kit; opened with the action that saves it, which the right button
    /// runs.
    /// </summary>
    public class ChangeFormConfirmWindow : PopupDialogWindow
    {
        private Action _onConfirm;

        public override void Open(params object[] args)
        {
            base.Open(args);
            _onConfirm = args.Length > 0 ? args[0] as Action : null;
        }

        public override void RightButtonClick()
        {
            var onConfirm = _onConfirm;
            _onConfirm = null;
            base.RightButtonClick();
            onConfirm.InvokeSafe();
        }
    }
}
