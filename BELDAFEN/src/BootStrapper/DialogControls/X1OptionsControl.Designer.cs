namespace BootStrapper.DialogControls
{
    partial class X1OptionsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.helperLabel = new System.Windows.Forms.Label();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.licenseCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(26, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(0, 17);
            this.titleLabel.TabIndex = 0;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.Location = new System.Drawing.Point(26, 62);
            this.messageLabel.MaximumSize = new System.Drawing.Size(700, 100);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(0, 17);
            this.messageLabel.TabIndex = 1;
            // 
            // helperLabel
            // 
            this.helperLabel.AutoSize = true;
            this.helperLabel.BackColor = System.Drawing.Color.Transparent;
            this.helperLabel.Location = new System.Drawing.Point(26, 150);
            this.helperLabel.Name = "helperLabel";
            this.helperLabel.Size = new System.Drawing.Size(0, 15);
            this.helperLabel.TabIndex = 2;
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new System.Drawing.Point(26, 175);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new System.Drawing.Size(580, 25);
            this.folderTextBox.TabIndex = 3;
            this.folderTextBox.TextChanged += new System.EventHandler(this.folderTextBox_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(620, 173);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(110, 28);
            this.browseButton.TabIndex = 4;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // licenseCheckBox
            // 
            this.licenseCheckBox.AutoSize = true;
            this.licenseCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.licenseCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.licenseCheckBox.Location = new System.Drawing.Point(26, 300);
            this.licenseCheckBox.Name = "licenseCheckBox";
            this.licenseCheckBox.Size = new System.Drawing.Size(250, 21);
            this.licenseCheckBox.TabIndex = 5;
            this.licenseCheckBox.UseVisualStyleBackColor = false;
            this.licenseCheckBox.CheckedChanged += new System.EventHandler(this.licenseCheckBox_CheckedChanged);
            // 
            // X1OptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.helperLabel);
            this.Controls.Add(this.folderTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.licenseCheckBox);
            this.Name = "X1OptionsControl";
            this.Size = new System.Drawing.Size(760, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label helperLabel;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox licenseCheckBox;
    }
}
