namespace LorriFen.Office.PowerPoint
{
    public sealed partial class AutoStyleIt
    {
        #region Private Variables
        private LorriFen.Office.Controls.AutoStyleItControl autoStyleItControl;
        private Microsoft.Office.Tools.CustomTaskPane autoStyleItTaskPane;
        internal Microsoft.Office.Interop.PowerPoint.Application Application;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        #endregion

        #region Constructor
        /// <summary>
        /// Create a new instance of an 'AutoStyleIt' object, as the host loads it.
        /// </summary>
        public AutoStyleIt(Microsoft.Office.Tools.Factory factory, System.IServiceProvider serviceProvider) :
            base(factory, serviceProvider, "AddIn", "AutoStyleIt")
        {
            // Keep the factory that creates the task panes
            Globals.Factory = factory;
        }
        #endregion
    }

    #region class Globals
    /// <summary>
    /// This class holds the running add-in and its factory.
    /// </summary>
    internal sealed class Globals
    {
        internal static AutoStyleIt AutoStyleIt { get; set; }
        internal static Microsoft.Office.Tools.Factory Factory { get; set; }
    }
    #endregion
}
