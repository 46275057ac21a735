using System.Windows.Forms;

namespace LorriFen.Core.UltimateHelper
{
    #region class MessageBoxHelper
    /// <summary>
    /// This class shows messages to the user.
    /// </summary>
    public class MessageBoxHelper
    {
        #region Methods

            #region ShowMessage(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
            /// <summary>
            /// This method shows a message box and returns the button the user clicked.
            /// </summary>
            public static DialogResult ShowMessage(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                // show the message and return the user's answer
                return MessageBox.Show(message, title, buttons, icon);
            }
            #endregion

        #endregion
    }
    #endregion
}
