namespace ads
{
    partial class PublisherLink
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lnk = new System.Windows.Forms.LinkLabel();
            this.pb = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
            this.SuspendLayout();
            // 
            // lnk
            // 
            this.lnk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnk.Location = new System.Drawing.Point(17, 0);
            this.lnk.Name = "lnk";
            this.lnk.Size = new System.Drawing.Size(195, 19);
            this.lnk.TabIndex = 0;
            this.lnk.TabStop = true;
            this.lnk.Text = "...";
            this.lnk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // pb
            //
            this.pb.BackColor = System.Drawing.Color.Transparent;
            this.pb.Dock = System.Windows.Forms.DockStyle.Left;
            this.pb.Image = global::ads.Properties.Resources.link;
            this.pb.Location = new System.Drawing.Point(0, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(17, 19);
            this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb.TabIndex = 1;
            this.pb.TabStop = false;
            // 
            // PublisherLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lnk);
            this.Controls.Add(this.pb);
            this.Name = "PublisherLink";
            this.Size = new System.Drawing.Size(212, 19);
            this.Load += new System.EventHandler(this.PublisherLink_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel lnk;
        private System.Windows.Forms.PictureBox pb;
    }
}
