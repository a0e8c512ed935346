namespace BootStrapper.DialogControls
{
    partial class DotNetInstallControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DotNetInstallControl));
            this.contentLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.dotNetProgressBar = new System.Windows.Forms.ProgressBar();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.sexyPanel1 = new BootStrapper.CustomControls.SexyPanel(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressLabel = new System.Windows.Forms.Label();
            this.sexyPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contentLabel
            // 
            this.contentLabel.AutoSize = true;
            this.contentLabel.BackColor = System.Drawing.Color.Transparent;
            this.contentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contentLabel.Location = new System.Drawing.Point(155, 212);
            this.contentLabel.MaximumSize = new System.Drawing.Size(450, 200);
            this.contentLabel.MinimumSize = new System.Drawing.Size(450, 150);
            this.contentLabel.Name = "contentLabel";
            this.contentLabel.Size = new System.Drawing.Size(450, 150);
            this.contentLabel.TabIndex = 2;
            this.contentLabel.Text = resources.GetString("contentLabel.Text");
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.checkBox1.Location = new System.Drawing.Point(209, 293);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(217, 21);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "I agree to the Microsoft .NET 4";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.linkLabel1.Location = new System.Drawing.Point(422, 295);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(130, 17);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "License Agreement";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // dotNetProgressBar
            // 
            this.dotNetProgressBar.Location = new System.Drawing.Point(100, 207);
            this.dotNetProgressBar.Name = "dotNetProgressBar";
            this.dotNetProgressBar.Size = new System.Drawing.Size(560, 21);
            this.dotNetProgressBar.TabIndex = 5;
            // 
            // sexyPanel1
            // 
            this.sexyPanel1.BackColor = System.Drawing.Color.Transparent;
            this.sexyPanel1.BorderColor = System.Drawing.Color.Silver;
            this.sexyPanel1.Controls.Add(this.pictureBox1);
            this.sexyPanel1.DoDropShadow = false;
            this.sexyPanel1.DropShadowColor = System.Drawing.Color.DarkGray;
            this.sexyPanel1.DropShadowOffset = 3;
            this.sexyPanel1.FillColor = System.Drawing.Color.White;
            this.sexyPanel1.Location = new System.Drawing.Point(187, 51);
            this.sexyPanel1.Name = "sexyPanel1";
            this.sexyPanel1.Radius = 7;
            this.sexyPanel1.Size = new System.Drawing.Size(386, 131);
            this.sexyPanel1.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = BootStrapper.Properties.Resources.DotNetLogo;
            this.pictureBox1.Location = new System.Drawing.Point(33, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(321, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressLabel.Location = new System.Drawing.Point(273, 234);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(215, 17);
            this.progressLabel.TabIndex = 7;
            this.progressLabel.Text = "Downloading Microsoft .NET (5%)...";
            // 
            // DotNetInstallControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.sexyPanel1);
            this.Controls.Add(this.dotNetProgressBar);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.contentLabel);
            this.Name = "DotNetInstallControl";
            this.Size = new System.Drawing.Size(760, 400);
            this.sexyPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label contentLabel;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ProgressBar dotNetProgressBar;
        private System.ComponentModel.BackgroundWorker worker;
        private BootStrapper.CustomControls.SexyPanel sexyPanel1;
        private System.Windows.Forms.Label progressLabel;
    }
}
