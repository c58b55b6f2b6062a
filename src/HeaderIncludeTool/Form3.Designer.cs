namespace HeaderIncludeTool
{
    partial class Form3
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
            this.treeViewIncludes = new System.Windows.Forms.TreeView();
            this.labelCycle = new System.Windows.Forms.Label();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewIncludes
            // 
            this.treeViewIncludes.Location = new System.Drawing.Point(12, 12);
            this.treeViewIncludes.Name = "treeViewIncludes";
            this.treeViewIncludes.Size = new System.Drawing.Size(376, 238);
            this.treeViewIncludes.TabIndex = 0;
            // 
            // labelCycle
            // 
            this.labelCycle.AutoSize = true;
            this.labelCycle.Location = new System.Drawing.Point(12, 270);
            this.labelCycle.Name = "labelCycle";
            this.labelCycle.Size = new System.Drawing.Size(0, 13);
            this.labelCycle.TabIndex = 1;
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(313, 265);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "Back";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // Form3
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.treeViewIncludes);
            this.Controls.Add(this.labelCycle);
            this.Controls.Add(this.buttonBack);
            this.Name = "Form3";
            this.Text = "Kestrel's Header Include Tool - Include trees";
            this.VisibleChanged += new System.EventHandler(this.Form3_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewIncludes;
        private System.Windows.Forms.Label labelCycle;
        private System.Windows.Forms.Button buttonBack;
    }
}
