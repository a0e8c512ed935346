namespace BootStrapper.DialogControls
{
    partial class EulaViewer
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
            this.eulaTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // eulaTextBox
            // 
            this.eulaTextBox.Location = new System.Drawing.Point(10, 10);
            this.eulaTextBox.Multiline = true;
            this.eulaTextBox.Name = "eulaTextBox";
            this.eulaTextBox.ReadOnly = true;
            this.eulaTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.eulaTextBox.Size = new System.Drawing.Size(728, 340);
            this.eulaTextBox.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(638, 358);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // EulaViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.eulaTextBox);
            this.Controls.Add(this.closeButton);
            this.Name = "EulaViewer";
            this.Size = new System.Drawing.Size(748, 396);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox eulaTextBox;
        private System.Windows.Forms.Button closeButton;
    }
}
