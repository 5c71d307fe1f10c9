/*
 * A Windows Forms window with one button whose click handler raises a FileNotFoundException inside
 * the click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CSharpEx
{
    public class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button ThrowException;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            ThrowException = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            // ThrowException
            //
            ThrowException.Location = new System.Drawing.Point(40, 37);
            ThrowException.Name = "ThrowException";
            ThrowException.Size = new System.Drawing.Size(146, 47);
            ThrowException.TabIndex = 1;
            ThrowException.Text = "Throw Exception";
            ThrowException.UseVisualStyleBackColor = true;
            ThrowException.Click += new System.EventHandler(ThrowException_Click);
            //
            // MainForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(440, 266);
            Controls.Add(ThrowException);
            Name = "MainForm";
            Text = "Exception in CSharp";
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        private void ThrowException_Click(object sender, EventArgs e)
        {
            // No file is opened or checked: every click throws, whatever is on disk.
            throw new FileNotFoundException("[data.txt not in c:\\dev directory]");      
        }
    }
}
