namespace BootStrapper.DialogControls
{
    partial class LicenseEntryControl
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
            this.fieldsPanel = new System.Windows.Forms.Panel();
            this.idLabel = new System.Windows.Forms.Label();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.idErrorLabel = new System.Windows.Forms.Label();
            this.pwdLabel = new System.Windows.Forms.Label();
            this.pwdTextBox = new System.Windows.Forms.TextBox();
            this.pwdErrorLabel = new System.Windows.Forms.Label();
            this.activateButton = new System.Windows.Forms.Button();
            this.refusedLabel = new System.Windows.Forms.Label();
            this.activatedLabel = new System.Windows.Forms.Label();
            this.fieldsPanel.SuspendLayout();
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
            this.titleLabel.Text = "Activate BELDAFEN Search";
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.Location = new System.Drawing.Point(26, 62);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(700, 40);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "Enter your licence ID and password, then click Activate.";
            // 
            // fieldsPanel
            // 
            this.fieldsPanel.BackColor = System.Drawing.Color.Transparent;
            this.fieldsPanel.Controls.Add(this.idLabel);
            this.fieldsPanel.Controls.Add(this.idTextBox);
            this.fieldsPanel.Controls.Add(this.idErrorLabel);
            this.fieldsPanel.Controls.Add(this.pwdLabel);
            this.fieldsPanel.Controls.Add(this.pwdTextBox);
            this.fieldsPanel.Controls.Add(this.pwdErrorLabel);
            this.fieldsPanel.Controls.Add(this.activateButton);
            this.fieldsPanel.Location = new System.Drawing.Point(140, 110);
            this.fieldsPanel.Name = "fieldsPanel";
            this.fieldsPanel.Size = new System.Drawing.Size(480, 125);
            this.fieldsPanel.TabIndex = 2;
            // 
            // idLabel
            // 
            this.idLabel.AutoSize = true;
            this.idLabel.Location = new System.Drawing.Point(0, 8);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(70, 17);
            this.idLabel.TabIndex = 0;
            this.idLabel.Text = "Licence ID:";
            // 
            // idTextBox
            // 
            this.idTextBox.Location = new System.Drawing.Point(100, 5);
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.Size = new System.Drawing.Size(180, 25);
            this.idTextBox.TabIndex = 1;
            // 
            // idErrorLabel
            // 
            this.idErrorLabel.AutoSize = true;
            this.idErrorLabel.Location = new System.Drawing.Point(290, 8);
            this.idErrorLabel.Name = "idErrorLabel";
            this.idErrorLabel.Size = new System.Drawing.Size(150, 17);
            this.idErrorLabel.TabIndex = 2;
            this.idErrorLabel.Text = "Enter the ID, a number.";
            this.idErrorLabel.Visible = false;
            // 
            // pwdLabel
            // 
            this.pwdLabel.AutoSize = true;
            this.pwdLabel.Location = new System.Drawing.Point(0, 48);
            this.pwdLabel.Name = "pwdLabel";
            this.pwdLabel.Size = new System.Drawing.Size(70, 17);
            this.pwdLabel.TabIndex = 3;
            this.pwdLabel.Text = "Password:";
            // 
            // pwdTextBox
            // 
            this.pwdTextBox.Location = new System.Drawing.Point(100, 45);
            this.pwdTextBox.Name = "pwdTextBox";
            this.pwdTextBox.Size = new System.Drawing.Size(180, 25);
            this.pwdTextBox.TabIndex = 4;
            this.pwdTextBox.UseSystemPasswordChar = true;
            // 
            // pwdErrorLabel
            // 
            this.pwdErrorLabel.AutoSize = true;
            this.pwdErrorLabel.Location = new System.Drawing.Point(290, 48);
            this.pwdErrorLabel.Name = "pwdErrorLabel";
            this.pwdErrorLabel.Size = new System.Drawing.Size(150, 17);
            this.pwdErrorLabel.TabIndex = 5;
            this.pwdErrorLabel.Text = "Enter the password.";
            this.pwdErrorLabel.Visible = false;
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(100, 88);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(110, 28);
            this.activateButton.TabIndex = 6;
            this.activateButton.Text = "Activate";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // refusedLabel
            // 
            this.refusedLabel.BackColor = System.Drawing.Color.Transparent;
            this.refusedLabel.Location = new System.Drawing.Point(26, 260);
            this.refusedLabel.Name = "refusedLabel";
            this.refusedLabel.Size = new System.Drawing.Size(700, 100);
            this.refusedLabel.TabIndex = 3;
            this.refusedLabel.Visible = false;
            // 
            // activatedLabel
            // 
            this.activatedLabel.AutoSize = true;
            this.activatedLabel.BackColor = System.Drawing.Color.Transparent;
            this.activatedLabel.Location = new System.Drawing.Point(26, 260);
            this.activatedLabel.Name = "activatedLabel";
            this.activatedLabel.Size = new System.Drawing.Size(0, 17);
            this.activatedLabel.TabIndex = 4;
            this.activatedLabel.Text = "The licence is activated. Click Install to go on.";
            this.activatedLabel.Visible = false;
            // 
            // LicenseEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.fieldsPanel);
            this.Controls.Add(this.refusedLabel);
            this.Controls.Add(this.activatedLabel);
            this.Name = "LicenseEntryControl";
            this.Size = new System.Drawing.Size(760, 400);
            this.fieldsPanel.ResumeLayout(false);
            this.fieldsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Panel fieldsPanel;
        private System.Windows.Forms.Label idLabel;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.Label idErrorLabel;
        private System.Windows.Forms.Label pwdLabel;
        private System.Windows.Forms.TextBox pwdTextBox;
        private System.Windows.Forms.Label pwdErrorLabel;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Label refusedLabel;
        private System.Windows.Forms.Label activatedLabel;
    }
}
