namespace LorriFen.Office.Controls
{
    partial class AutoStyleItControl
    {
        private System.Windows.Forms.Label SelectedColorLabel;
        private System.Windows.Forms.Button SelectedColorButton;
        private System.Windows.Forms.Label NormalColorLabel;
        private System.Windows.Forms.Button NormalColorButton;
        private System.Windows.Forms.CheckBox SkipTitleCheckBox;
        private System.Windows.Forms.Button AutoStyleItButton;
        private System.Windows.Forms.ColorDialog ColorDialog;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SelectedColorLabel = new System.Windows.Forms.Label();
            this.SelectedColorButton = new System.Windows.Forms.Button();
            this.NormalColorLabel = new System.Windows.Forms.Label();
            this.NormalColorButton = new System.Windows.Forms.Button();
            this.SkipTitleCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoStyleItButton = new System.Windows.Forms.Button();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // SelectedColorLabel
            // 
            this.SelectedColorLabel.Location = new System.Drawing.Point(12, 16);
            this.SelectedColorLabel.Name = "SelectedColorLabel";
            this.SelectedColorLabel.Size = new System.Drawing.Size(100, 23);
            this.SelectedColorLabel.Text = "Selected Color:";
            // 
            // SelectedColorButton
            // 
            this.SelectedColorButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.SelectedColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectedColorButton.Location = new System.Drawing.Point(120, 12);
            this.SelectedColorButton.Name = "SelectedColorButton";
            this.SelectedColorButton.Size = new System.Drawing.Size(60, 24);
            this.SelectedColorButton.TabIndex = 0;
            this.SelectedColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // NormalColorLabel
            // 
            this.NormalColorLabel.Location = new System.Drawing.Point(12, 50);
            this.NormalColorLabel.Name = "NormalColorLabel";
            this.NormalColorLabel.Size = new System.Drawing.Size(100, 23);
            this.NormalColorLabel.Text = "Normal Color:";
            // 
            // NormalColorButton
            // 
            this.NormalColorButton.BackColor = System.Drawing.Color.Gray;
            this.NormalColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NormalColorButton.Location = new System.Drawing.Point(120, 46);
            this.NormalColorButton.Name = "NormalColorButton";
            this.NormalColorButton.Size = new System.Drawing.Size(60, 24);
            this.NormalColorButton.TabIndex = 1;
            this.NormalColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // SkipTitleCheckBox
            // 
            this.SkipTitleCheckBox.Checked = true;
            this.SkipTitleCheckBox.Location = new System.Drawing.Point(12, 82);
            this.SkipTitleCheckBox.Name = "SkipTitleCheckBox";
            this.SkipTitleCheckBox.Size = new System.Drawing.Size(168, 24);
            this.SkipTitleCheckBox.TabIndex = 2;
            this.SkipTitleCheckBox.Text = "Skip Title";
            // 
            // AutoStyleItButton
            // 
            this.AutoStyleItButton.Location = new System.Drawing.Point(12, 116);
            this.AutoStyleItButton.Name = "AutoStyleItButton";
            this.AutoStyleItButton.Size = new System.Drawing.Size(168, 28);
            this.AutoStyleItButton.TabIndex = 3;
            this.AutoStyleItButton.Text = "Auto Style It";
            this.AutoStyleItButton.Click += new System.EventHandler(this.AutoStyleItButton_Click);
            // 
            // AutoStyleItControl
            // 
            this.Controls.Add(this.SelectedColorLabel);
            this.Controls.Add(this.SelectedColorButton);
            this.Controls.Add(this.NormalColorLabel);
            this.Controls.Add(this.NormalColorButton);
            this.Controls.Add(this.SkipTitleCheckBox);
            this.Controls.Add(this.AutoStyleItButton);
            this.Name = "AutoStyleItControl";
            this.Size = new System.Drawing.Size(200, 160);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
