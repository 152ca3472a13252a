/*
 * Shows the running application's product name and version in a small fixed dialog. The labels are
 * filled on Load. The close button is the only way out, since the window has no control box.
 */
namespace Syn {
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   /// <summary>
   /// Dialog that shows the product name and its version.
   /// </summary>
   public class About : Form {
      public About() => InitializeComponent();

      /// <summary>
      /// The name and version come from the running application at load time, not from designer
      /// text, so they follow the built assembly.
      /// </summary>
      private void About_Load(object sender, EventArgs e) {
         product.Text = Application.ProductName;
         version.Text = "Version " + Application.ProductVersion;
      }

      private void close_Click(object sender, EventArgs e) => Close();

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows フォーム デザイナーで生成されたコード

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent() {
         product = new System.Windows.Forms.Label();
         version = new System.Windows.Forms.Label();
         close = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // product
         // 
         product.Font = new Font("Meiryo UI", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         product.Location = new Point(12, 20);
         product.Name = "product";
         product.Size = new System.Drawing.Size(256, 36);
         product.TabIndex = 0;
         product.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // version
         // 
         version.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         version.Location = new Point(12, 64);
         version.Name = "version";
         version.Size = new System.Drawing.Size(256, 28);
         version.TabIndex = 1;
         version.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // close
         // 
         close.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         close.Location = new Point(102, 108);
         close.Name = "close";
         close.Size = new System.Drawing.Size(75, 36);
         close.TabIndex = 2;
         close.Text = "閉じる";
         close.UseVisualStyleBackColor = true;
         close.Click += close_Click;
         // 
         // About
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightCyan;
         ClientSize = new System.Drawing.Size(280, 156);
         ControlBox = false;
         Controls.Add(close);
         Controls.Add(version);
         Controls.Add(product);
         Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "About";
         ShowIcon = false;
         StartPosition = FormStartPosition.CenterParent;
         Load += About_Load;
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Label product;
      private System.Windows.Forms.Label version;
      private System.Windows.Forms.Button close;
   }
}
