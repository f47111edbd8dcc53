/*
 * Shows a help window that lists the titles of the .rtf files in a Help folder under the working
 * directory, sorted, and loads the selected one into the rich text box. The two handlers share
 * only the list items, since the file path is rebuilt from the selected title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HL7_Analyst
{
    public class frmHelp : Form
    {
        private System.Windows.Forms.ListBox lbHelpItems;
        private System.Windows.Forms.RichTextBox rtbHelpDocument;
        private System.ComponentModel.IContainer components = null;

        public frmHelp()
        {
            InitializeComponent();
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            // No Help folder leaves the list empty.
            if (Directory.Exists("Help"))
            {
                foreach (string f in Directory.GetFiles("Help", "*.rtf", SearchOption.TopDirectoryOnly))
                {
                    FileInfo fi = new FileInfo(f);
                    // The list shows titles only; selection appends .rtf again, so only files whose
                    // extension is .rtf are listed ("*.rtf" also matches ".rtfx" on Windows).
                    if (!fi.Extension.Equals(".rtf", StringComparison.OrdinalIgnoreCase))
                        continue;
                    // For example, Help\Intro.rtf is listed as "Intro", which selection turns back
                    // into Help\Intro.rtf.
                    lbHelpItems.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }
            }
        }

        private void lbHelpItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no selection, so nothing loads.
            if (lbHelpItems.SelectedIndex > -1)
            {
                // The folder is checked again because it can change between load and selection.
                if (Directory.Exists("Help"))
                {
                   // The shown title plus .rtf rebuilds the file name, resolved against the
                   // current working directory.
                   rtbHelpDocument.LoadFile(Path.Combine("Help", lbHelpItems.SelectedItem + ".rtf"));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so only base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill-docked rich text box is added before the left-docked list, so the list takes
        /// the left edge and the text box fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.lbHelpItems = new System.Windows.Forms.ListBox();
            this.rtbHelpDocument = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lbHelpItems
            // 
            this.lbHelpItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbHelpItems.FormattingEnabled = true;
            this.lbHelpItems.Location = new System.Drawing.Point(0, 0);
            this.lbHelpItems.Name = "lbHelpItems";
            this.lbHelpItems.Size = new System.Drawing.Size(120, 262);
            this.lbHelpItems.Sorted = true;
            this.lbHelpItems.TabIndex = 0;
            this.lbHelpItems.SelectedIndexChanged += new System.EventHandler(this.lbHelpItems_SelectedIndexChanged);
            // 
            // rtbHelpDocument
            // 
            this.rtbHelpDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbHelpDocument.Location = new System.Drawing.Point(120, 0);
            this.rtbHelpDocument.Name = "rtbHelpDocument";
            this.rtbHelpDocument.Size = new System.Drawing.Size(416, 262);
            this.rtbHelpDocument.TabIndex = 1;
            this.rtbHelpDocument.Text = "";
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 262);
            this.Controls.Add(this.rtbHelpDocument);
            this.Controls.Add(this.lbHelpItems);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmHelp";
            this.Text = "Help";
            this.Load += new System.EventHandler(this.frmHelp_Load);
            this.ResumeLayout(false);
        }
    }
}
