/*
 * Shows a fixed welcome and licensing message with three actions. One button starts a store
 * purchase through IAPWrapper.Purchase. The other two open vendor web pages in modal Web dialogs.
 */
namespace Syn {
   using System;
   using System.Drawing;
   using System.Runtime.InteropServices;
   using System.Windows.Forms;

   public class Store : Form {
      public Store() => InitializeComponent();

      private void Store_Load(object sender, EventArgs e) {
         string rTBText = "『類語一覧』のインストールをありがとうございます。\n" +
            "\n" +
            "下の「MSｽﾄｱ購入へ」からのご購入手続きで、\n" +
            "登録ID(ﾗｲｾﾝｽｷｰ)が格納され、全ての機能制限が解除されます。\n" +
            "\n" +
            "『原稿作文』の詳細は下のボタンの弊社NorthwindのHPから、お問合せは「問合せフォーム」からどうぞ。\n" +
            "\n" +
            "末永く、ご愛用をお願い致します。";
         rTB.Text = rTBText;
      }
      /// <summary>
      /// Native entry point "Purchase" in the IAPWrapper library; it marshals the product ID as an
      /// ANSI string and returns a raw pointer.
      /// </summary>
      [DllImport("IAPWrapper", EntryPoint = "Purchase", CharSet = CharSet.Ansi)]
      private static extern IntPtr Purchase(string storeID);

      private void MS_Click(object sender, EventArgs e) {
         // When the ID check passes, the handler returns early, so no purchase is started once a
         // registration ID is accepted.
         if (Syn.idCheck()) {
            return;
         }
         IAPWrapper.Purchase("STORE_PRODUCT_ID_PLACEHOLDER");
      }

      private void HP_Click(object sender, EventArgs e) =>
      _ = new Web {
         url = "https://vendor.example/sys/",
      }.ShowDialog();

      /// <summary>
      /// Opens the same inquiry page as the Mail form's button.
      /// </summary>
      private void ToMail_Click(object sender, EventArgs e) =>
      _ = new Web {
         url = "https://vendor.example/sys/mail.htm",
      }.ShowDialog();

      private void Close_Click(object sender, EventArgs e) => Close();

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows フォーム デザイナーで生成されたコード

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent() {
         close = new System.Windows.Forms.Button();
         rTB = new System.Windows.Forms.RichTextBox();
         this.MS = new System.Windows.Forms.Button();
         ToMail = new System.Windows.Forms.Button();
         HP = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // close
         // 
         close.Font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         close.Location = new Point(300, 526);
         close.Margin = new System.Windows.Forms.Padding(4);
         close.Name = "close";
         close.Size = new System.Drawing.Size(84, 40);
         close.TabIndex = 8;
         close.Text = "閉じる";
         close.UseVisualStyleBackColor = true;
         close.Click += Close_Click;
         // 
         // rTB
         // 
         rTB.BackColor = Color.LightSteelBlue;
         rTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
         rTB.Font = new Font("Meiryo UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         rTB.Location = new Point(18, 19);
         rTB.Name = "rTB";
         rTB.ReadOnly = true;
         rTB.Size = new System.Drawing.Size(377, 413);
         rTB.TabIndex = 9;
         rTB.Text = "";
         // 
         // MS
         // 
         this.MS.Font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         this.MS.Location = new Point(42, 442);
         this.MS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.MS.Name = "MS";
         this.MS.Size = new System.Drawing.Size(220, 36);
         this.MS.TabIndex = 11;
         this.MS.Text = "MSストア購入へ";
         this.MS.UseVisualStyleBackColor = true;
         this.MS.Click += MS_Click;
         // 
         // ToMail
         // 
         ToMail.Font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         ToMail.Location = new Point(42, 529);
         ToMail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         ToMail.Name = "ToMail";
         ToMail.Size = new System.Drawing.Size(220, 36);
         ToMail.TabIndex = 12;
         ToMail.Text = "問合せフォームへ";
         ToMail.UseVisualStyleBackColor = true;
         ToMail.Click += ToMail_Click;
         // 
         // HP
         // 
         HP.Font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         HP.Location = new Point(42, 486);
         HP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         HP.Name = "HP";
         HP.Size = new System.Drawing.Size(220, 36);
         HP.TabIndex = 13;
         HP.Text = "弊社ＨＰへ";
         HP.UseVisualStyleBackColor = true;
         HP.Click += HP_Click;
         // 
         // Store
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightSteelBlue;
         ClientSize = new System.Drawing.Size(407, 583);
         ControlBox = false;
         Controls.Add(HP);
         Controls.Add(ToMail);
         Controls.Add(this.MS);
         Controls.Add(rTB);
         Controls.Add(close);
         Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         Margin = new System.Windows.Forms.Padding(4);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "Store";
         ShowIcon = false;
         StartPosition = FormStartPosition.CenterParent;
         Load += Store_Load;
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Button close;
      private System.Windows.Forms.RichTextBox rTB;
      private System.Windows.Forms.Button MS;
      private System.Windows.Forms.Button ToMail;
      private System.Windows.Forms.Button HP;
   }
}
