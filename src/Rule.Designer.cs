namespace Nezumitori {
    partial class Rule {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // Rule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 289);
            this.Name = "Rule";
            this.Text = "Rule";
            this.Load += new System.EventHandler(this.Rule_Load);
            this.ResumeLayout(false);
        }
    }
}
