using System.Drawing;

namespace LorriFen.Office.Controls.Interfaces
{
    #region interface IAutoStyleItHost
    /// <summary>
    /// This interface is implemented by the add-in that the 'AutoStyleItControl' calls.
    /// </summary>
    public interface IAutoStyleItHost
    {
        #region Methods
        void AutoStyle(Color selectedColor, Color normalColor, bool skipTitle);
        #endregion
    }
    #endregion
}
