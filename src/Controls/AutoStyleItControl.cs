using LorriFen.Office.Controls.Interfaces;
using System;
using System.Windows.Forms;

namespace LorriFen.Office.Controls
{
    #region class AutoStyleItControl
    /// <summary>
    /// This control lets the user choose the colors and Auto Style the current slide.
    /// </summary>
    public partial class AutoStyleItControl : UserControl
    {
        #region Private Variables
        private IAutoStyleItHost autoStyleItHost;
        #endregion

        #region Constructor
        /// <summary>
        /// Create a new instance of an 'AutoStyleItControl' object.
        /// </summary>
        public AutoStyleItControl()
        {
            // Create Controls
            InitializeComponent();
        }
        #endregion

        #region Events

            #region AutoStyleItButton_Click(object sender, EventArgs e)
            /// <summary>
            /// When the 'AutoStyleItButton' is clicked
            /// </summary>
            private void AutoStyleItButton_Click(object sender, EventArgs e)
            {
                // Style the current slide with the colors shown
                this.AutoStyleItHost.AutoStyle(this.SelectedColorButton.BackColor, this.NormalColorButton.BackColor, this.SkipTitleCheckBox.Checked);
            }
            #endregion

            #region ColorButton_Click(object sender, EventArgs e)
            /// <summary>
            /// When the 'SelectedColorButton' or the 'NormalColorButton' is clicked
            /// </summary>
            private void ColorButton_Click(object sender, EventArgs e)
            {
                // the button shows its color
                Button colorButton = (Button) sender;

                // Start the dialog on the current color
                this.ColorDialog.Color = colorButton.BackColor;

                // if the user chose a color
                if (this.ColorDialog.ShowDialog() == DialogResult.OK)
                {
                    // show the new color
                    colorButton.BackColor = this.ColorDialog.Color;
                }
            }
            #endregion

        #endregion

        #region Properties

            #region AutoStyleItHost
            /// <summary>
            /// This property gets or sets the value for 'AutoStyleItHost'.
            /// </summary>
            public IAutoStyleItHost AutoStyleItHost
            {
                get { return autoStyleItHost; }
                set { autoStyleItHost = value; }
            }
            #endregion

        #endregion
    }
    #endregion
}
