using System.Windows.Forms;

namespace HeatMap
{
    partial class HeatMap
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatMap));
            this.inputBox = new System.Windows.Forms.RichTextBox();
            this.outputBox = new System.Windows.Forms.RichTextBox();
            this.inputlbl = new System.Windows.Forms.Label();
            this.outputlbl = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.openLog = new System.Windows.Forms.Button();
            this.charstringBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.Button();
            this.pasteButton = new System.Windows.Forms.Button();
            this.checkComp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // inputBox
            // 
            this.inputBox.BackColor = System.Drawing.Color.Silver;
            this.inputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputBox.Location = new System.Drawing.Point(12, 36);
            this.inputBox.Name = "inputBox";
            this.inputBox.Size = new System.Drawing.Size(383, 324);
            this.inputBox.TabIndex = 0;
            this.inputBox.Text = "";
            this.inputBox.TextChanged += new System.EventHandler(this.inputBox_TextChanged);
            // 
            // outputBox
            // 
            this.outputBox.BackColor = System.Drawing.Color.Silver;
            this.outputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outputBox.Location = new System.Drawing.Point(549, 40);
            this.outputBox.Name = "outputBox";
            this.outputBox.ReadOnly = true;
            this.outputBox.Size = new System.Drawing.Size(383, 324);
            this.outputBox.TabIndex = 1;
            this.outputBox.Text = "";
            // 
            // inputlbl
            // 
            this.inputlbl.AutoSize = true;
            this.inputlbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.inputlbl.Location = new System.Drawing.Point(160, 9);
            this.inputlbl.Name = "inputlbl";
            this.inputlbl.Size = new System.Drawing.Size(51, 24);
            this.inputlbl.TabIndex = 3;
            this.inputlbl.Text = "Input";
            // 
            // outputlbl
            // 
            this.outputlbl.AutoSize = true;
            this.outputlbl.Location = new System.Drawing.Point(724, 9);
            this.outputlbl.Name = "outputlbl";
            this.outputlbl.Size = new System.Drawing.Size(66, 24);
            this.outputlbl.TabIndex = 4;
            this.outputlbl.Text = "Output";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(425, 410);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 32);
            this.button1.TabIndex = 2;
            this.button1.Text = "Compile";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Compile_Click);
            // 
            // openLog
            // 
            this.openLog.BackColor = System.Drawing.Color.Gray;
            this.openLog.Location = new System.Drawing.Point(289, 36);
            this.openLog.Name = "openLog";
            this.openLog.Size = new System.Drawing.Size(106, 33);
            this.openLog.TabIndex = 5;
            this.openLog.Text = "Open Log";
            this.openLog.UseVisualStyleBackColor = false;
            this.openLog.Click += new System.EventHandler(this.openLog_Click);
            // 
            // charstringBox
            // 
            this.charstringBox.BackColor = System.Drawing.Color.Snow;
            this.charstringBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.charstringBox.Location = new System.Drawing.Point(12, 413);
            this.charstringBox.Name = "charstringBox";
            this.charstringBox.Size = new System.Drawing.Size(340, 22);
            this.charstringBox.TabIndex = 7;
            this.charstringBox.Text = "0123456789!?#$%";
            this.charstringBox.TextChanged += new System.EventHandler(this.charstringBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 386);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "char_string";
            // 
            // copyButton
            // 
            this.copyButton.BackColor = System.Drawing.Color.Gray;
            this.copyButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.copyButton.Location = new System.Drawing.Point(857, 331);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(75, 33);
            this.copyButton.TabIndex = 9;
            this.copyButton.Text = "Copy";
            this.copyButton.UseVisualStyleBackColor = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // pasteButton
            // 
            this.pasteButton.BackColor = System.Drawing.Color.Gray;
            this.pasteButton.Location = new System.Drawing.Point(289, 66);
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Size = new System.Drawing.Size(106, 33);
            this.pasteButton.TabIndex = 10;
            this.pasteButton.Text = "Paste";
            this.pasteButton.UseVisualStyleBackColor = false;
            this.pasteButton.Click += new System.EventHandler(this.pasteButton_Click);
            // 
            // checkComp
            // 
            this.checkComp.AutoSize = true;
            this.checkComp.Location = new System.Drawing.Point(528, 412);
            this.checkComp.Name = "checkComp";
            this.checkComp.Size = new System.Drawing.Size(241, 28);
            this.checkComp.TabIndex = 12;
            this.checkComp.Text = "Ostw/Overpy Compilation";
            this.checkComp.UseVisualStyleBackColor = true;
            this.checkComp.CheckedChanged += new System.EventHandler(this.checkComp_CheckedChanged);

            // 
            // HeatMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(944, 454);
            this.Controls.Add(this.checkComp);
            this.Controls.Add(this.pasteButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.charstringBox);
            this.Controls.Add(this.openLog);
            this.Controls.Add(this.outputlbl);
            this.Controls.Add(this.inputlbl);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.outputBox);
            this.Controls.Add(this.inputBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "HeatMap";
            this.Text = "Heat Mapper";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox inputBox;
        private System.Windows.Forms.RichTextBox outputBox;
        private System.Windows.Forms.Label inputlbl;
        private Label outputlbl;
        private Button button1;
        private Button openLog;
        private TextBox charstringBox;
        private Label label1;
        private Button copyButton;
        private Button pasteButton;
        
        private CheckBox checkComp;
    }
}
