namespace BootStrapper.DialogControls
{
    partial class X1WarningsControl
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
            this.outlookLabel = new System.Windows.Forms.Label();
            this.outlookCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartLabel = new System.Windows.Forms.Label();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.osLabel = new System.Windows.Forms.Label();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // outlookLabel
            // 
            this.outlookLabel.AutoSize = true;
            this.outlookLabel.BackColor = System.Drawing.Color.Transparent;
            this.outlookLabel.Location = new System.Drawing.Point(26, 22);
            this.outlookLabel.MaximumSize = new System.Drawing.Size(640, 0);
            this.outlookLabel.Name = "outlookLabel";
            this.outlookLabel.Size = new System.Drawing.Size(0, 17);
            this.outlookLabel.TabIndex = 0;
            // 
            // outlookCheckBox
            // 
            this.outlookCheckBox.AutoSize = true;
            this.outlookCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.outlookCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.outlookCheckBox.Location = new System.Drawing.Point(26, 52);
            this.outlookCheckBox.Name = "outlookCheckBox";
            this.outlookCheckBox.Size = new System.Drawing.Size(250, 21);
            this.outlookCheckBox.TabIndex = 1;
            this.outlookCheckBox.UseVisualStyleBackColor = false;
            this.outlookCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // autoStartLabel
            // 
            this.autoStartLabel.AutoSize = true;
            this.autoStartLabel.BackColor = System.Drawing.Color.Transparent;
            this.autoStartLabel.Location = new System.Drawing.Point(26, 112);
            this.autoStartLabel.MaximumSize = new System.Drawing.Size(640, 0);
            this.autoStartLabel.Name = "autoStartLabel";
            this.autoStartLabel.Size = new System.Drawing.Size(0, 17);
            this.autoStartLabel.TabIndex = 2;
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.autoStartCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.autoStartCheckBox.Location = new System.Drawing.Point(26, 142);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(250, 21);
            this.autoStartCheckBox.TabIndex = 3;
            this.autoStartCheckBox.UseVisualStyleBackColor = false;
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // osLabel
            // 
            this.osLabel.AutoSize = true;
            this.osLabel.BackColor = System.Drawing.Color.Transparent;
            this.osLabel.Location = new System.Drawing.Point(26, 202);
            this.osLabel.MaximumSize = new System.Drawing.Size(640, 0);
            this.osLabel.Name = "osLabel";
            this.osLabel.Size = new System.Drawing.Size(0, 17);
            this.osLabel.TabIndex = 4;
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.warningPictureBox.Location = new System.Drawing.Point(686, 22);
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.Size = new System.Drawing.Size(48, 48);
            this.warningPictureBox.TabIndex = 5;
            this.warningPictureBox.TabStop = false;
            // 
            // X1WarningsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outlookLabel);
            this.Controls.Add(this.outlookCheckBox);
            this.Controls.Add(this.autoStartLabel);
            this.Controls.Add(this.autoStartCheckBox);
            this.Controls.Add(this.osLabel);
            this.Controls.Add(this.warningPictureBox);
            this.Name = "X1WarningsControl";
            this.Size = new System.Drawing.Size(760, 400);
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label outlookLabel;
        private System.Windows.Forms.CheckBox outlookCheckBox;
        private System.Windows.Forms.Label autoStartLabel;
        private System.Windows.Forms.CheckBox autoStartCheckBox;
        private System.Windows.Forms.Label osLabel;
        private System.Windows.Forms.PictureBox warningPictureBox;
    }
}
