namespace BootStrapper.DialogControls
{
    partial class X1ProgressControl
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
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.installProgressBar = new System.Windows.Forms.ProgressBar();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.paceTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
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
            this.messageLabel.MaximumSize = new System.Drawing.Size(640, 300);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(0, 17);
            this.messageLabel.TabIndex = 1;
            // 
            // installProgressBar
            // 
            this.installProgressBar.Location = new System.Drawing.Point(100, 187);
            this.installProgressBar.Name = "installProgressBar";
            this.installProgressBar.Size = new System.Drawing.Size(560, 21);
            this.installProgressBar.TabIndex = 2;
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.statusPictureBox.Location = new System.Drawing.Point(686, 22);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new System.Drawing.Size(48, 48);
            this.statusPictureBox.TabIndex = 3;
            this.statusPictureBox.TabStop = false;
            this.statusPictureBox.Visible = false;
            // 
            // paceTimer
            // 
            this.paceTimer.Interval = 500;
            this.paceTimer.Tick += new System.EventHandler(this.paceTimer_Tick);
            // 
            // X1ProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.installProgressBar);
            this.Controls.Add(this.statusPictureBox);
            this.Name = "X1ProgressControl";
            this.Size = new System.Drawing.Size(760, 400);
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ProgressBar installProgressBar;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private System.Windows.Forms.Timer paceTimer;
    }
}
