namespace KeyKeeper
{
    partial class KeyKeeper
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.ToolStripButton();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.btnPassword = new System.Windows.Forms.ToolStripButton();
            this.nudBits = new System.Windows.Forms.NumericUpDown();
            this.btnKeys = new System.Windows.Forms.ToolStripButton();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBits)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripControlHost(this.txtKey),
            this.btnRegister,
            new System.Windows.Forms.ToolStripControlHost(this.nudLength),
            this.btnPassword,
            new System.Windows.Forms.ToolStripControlHost(this.nudBits),
            this.btnKeys});
            this.toolStrip.Name = "toolStrip";
            // 
            // txtKey
            // 
            this.txtKey.MinimumSize = new System.Drawing.Size(150, 20);
            this.txtKey.Name = "txtKey";
            // 
            // btnRegister
            // 
            this.btnRegister.Image = global::KeyKeeper.Properties.Resources.question_mark;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // nudLength
            // 
            this.nudLength.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.MinimumSize = new System.Drawing.Size(50, 20);
            this.nudLength.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // btnPassword
            // 
            this.btnPassword.Image = global::KeyKeeper.Properties.Resources.key;
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Text = "New password";
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // nudBits
            // 
            this.nudBits.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nudBits.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudBits.Name = "nudBits";
            this.nudBits.MinimumSize = new System.Drawing.Size(60, 20);
            this.nudBits.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // btnKeys
            // 
            this.btnKeys.Image = global::KeyKeeper.Properties.Resources._lock;
            this.btnKeys.Name = "btnKeys";
            this.btnKeys.Text = "New key pair";
            this.btnKeys.Click += new System.EventHandler(this.btnKeys_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // KeyKeeper
            // 
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.toolStrip);
            this.Name = "KeyKeeper";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.ToolStripButton btnRegister;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.ToolStripButton btnPassword;
        private System.Windows.Forms.NumericUpDown nudBits;
        private System.Windows.Forms.ToolStripButton btnKeys;
        private System.Windows.Forms.TextBox txtOutput;
    }
}
