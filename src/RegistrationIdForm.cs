/*
 * Collects a registration ID typed into four boxes and rebuilds it into the character array
 * AppState.id. The new ID is kept only if Syn.idCheck accepts it. On load, the guide labels are
 * filled, and the purchase button is hidden when the app path contains "phase" after its first
 * character; that button opens a modal Web page. Every path through the OK handler closes the
 * form, so a failed attempt means opening the form again.
 */
namespace Syn {
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   public class RegistrationIdForm : Form {
      public RegistrationIdForm() => InitializeComponent();

      private void Id_Load(object sender, EventArgs e) {
         guide.Text = "書込・入力文字数、使用時間等の機能制限はユ-ザ-登録をして頂ければ解除されます。\n" +
            "一度ユ-ザ-登録をして頂きますと、その後のバージョンアップは完全無料です。\n\n";
         if (Syn.GetAppPath().IndexOf("phase") > 0) {
            order.Visible = false;
         }
         guide2.Text = "取得された登録ＩＤを下に入力してください｡\n（登録後は､この画面は表示されません）";
      }
      private void ok_Click(object sender, EventArgs e) {
         string i0 = this.id0.Text;
         string i1 = this.id1.Text;
         string i2 = this.id2.Text;
         string i3 = this.id3.Text;
         // The expected lengths are 5, 5, 5 and 2, matching the dash-separated boxes. Any other
         // length closes the form without touching AppState.id.
         if (i0.Length != 5 || i1.Length != 5 || i2.Length != 5 || i3.Length != 2) {
            _ = MessageBoxHelper.Show("入力桁数に誤りが在ります。\n再起動してやり直してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.None);
            Close();
            return;
         }
         // The two-character last box is read as hexadecimal and turned into a single character
         // code; for example, "41" parses to 65 and is appended as 'A'.
         if (!int.TryParse(i3, System.Globalization.NumberStyles.HexNumber, null, out int i4)) {  // 16進数
            _ = MessageBoxHelper.Show("登録に失敗しました。\n再起動してやり直してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.None);
            Close();
            return;
         }
         string id = i0 + i1 + i2 + ((char)i4).ToString();
         // The new ID is assigned before Syn.idCheck is called. If the check fails, AppState.id is
         // restored from prev, so a rejected entry leaves the earlier ID in place.
         char[] prev = AppState.id;
         AppState.id = id.ToCharArray();
         if (Syn.idCheck()) {
            _ = MessageBoxHelper.Show("登録申込み､ありがとうございます。\n" +
               "ユ-ザ-登録を完了しました。\n\n" +
               "ユ-ザ-ＩＤの再発行は有料となりますので、\n" +
               "ＩＤはメールの他に、必ず書類にもご保存ください。", "登録完了", MessageBoxButtons.OK, MessageBoxIcon.None);
         } else {
            AppState.id = prev;
            _ = MessageBoxHelper.Show("登録に失敗しました。\n再起動してやり直してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.None);
         }
         Close();
      }
      private void Order_Click(object sender, EventArgs e) =>
      _ = new Web {
         url = "https://vendor.example/sys/userid.htm",
      }.ShowDialog();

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
         id0 = new TextBox();
         id1 = new TextBox();
         id2 = new TextBox();
         id3 = new TextBox();
         label1 = new System.Windows.Forms.Label();
         label2 = new System.Windows.Forms.Label();
         label3 = new System.Windows.Forms.Label();
         guide = new System.Windows.Forms.Label();
         close = new System.Windows.Forms.Button();
         guide2 = new System.Windows.Forms.Label();
         order = new System.Windows.Forms.Button();
         ok = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // id0
         // 
         id0.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         id0.Location = new Point(34, 328);
         id0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         id0.Name = "id0";
         id0.Size = new System.Drawing.Size(69, 22);
         id0.TabIndex = 0;
         id0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // id1
         // 
         id1.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         id1.Location = new Point(128, 328);
         id1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         id1.Name = "id1";
         id1.Size = new System.Drawing.Size(69, 22);
         id1.TabIndex = 1;
         id1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // id2
         // 
         id2.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         id2.Location = new Point(222, 328);
         id2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         id2.Name = "id2";
         id2.Size = new System.Drawing.Size(69, 22);
         id2.TabIndex = 2;
         id2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // id3
         // 
         id3.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         id3.Location = new Point(316, 328);
         id3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         id3.Name = "id3";
         id3.Size = new System.Drawing.Size(44, 22);
         id3.TabIndex = 3;
         id3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label1
         // 
         label1.AutoSize = true;
         label1.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         label1.Location = new Point(108, 332);
         label1.Name = "label1";
         label1.Size = new System.Drawing.Size(15, 15);
         label1.TabIndex = 4;
         label1.Text = "-";
         // 
         // label2
         // 
         label2.AutoSize = true;
         label2.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         label2.Location = new Point(202, 331);
         label2.Name = "label2";
         label2.Size = new System.Drawing.Size(15, 15);
         label2.TabIndex = 5;
         label2.Text = "-";
         // 
         // label3
         // 
         label3.AutoSize = true;
         label3.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         label3.Location = new Point(297, 331);
         label3.Name = "label3";
         label3.Size = new System.Drawing.Size(15, 15);
         label3.TabIndex = 6;
         label3.Text = "-";
         // 
         // guide
         // 
         guide.AutoEllipsis = true;
         guide.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         guide.Location = new Point(14, 11);
         guide.Name = "guide";
         guide.Size = new System.Drawing.Size(373, 189);
         guide.TabIndex = 7;
         guide.Text = "あああああ\r\nいいいいい";
         // 
         // close
         // 
         close.Font = new Font("Meiryo UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         close.Location = new Point(290, 379);
         close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         close.Name = "close";
         close.Size = new System.Drawing.Size(70, 38);
         close.TabIndex = 8;
         close.Text = "閉じる";
         close.UseVisualStyleBackColor = true;
         close.Click += close_Click;
         // 
         // guide2
         // 
         guide2.AutoEllipsis = true;
         guide2.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         guide2.Location = new Point(9, 270);
         guide2.Name = "guide2";
         guide2.Size = new System.Drawing.Size(373, 54);
         guide2.TabIndex = 9;
         guide2.Text = "あああああ\r\nいいいいい";
         // 
         // order
         // 
         order.Font = new Font("Meiryo UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         order.Location = new Point(88, 210);
         order.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         order.Name = "order";
         order.Size = new System.Drawing.Size(220, 41);
         order.TabIndex = 10;
         order.Text = "ユーザ登録ＩＤのご購入";
         order.UseVisualStyleBackColor = true;
         order.Click += Order_Click;
         // 
         // ok
         // 
         ok.Font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         ok.Location = new Point(148, 376);
         ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         ok.Name = "ok";
         ok.Size = new System.Drawing.Size(89, 41);
         ok.TabIndex = 11;
         ok.Text = "登 録";
         ok.UseVisualStyleBackColor = true;
         ok.Click += ok_Click;
         // 
         // RegistrationIdForm
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = Color.LightCyan;
         ClientSize = new System.Drawing.Size(392, 434);
         ControlBox = false;
         Controls.Add(ok);
         Controls.Add(order);
         Controls.Add(guide2);
         Controls.Add(close);
         Controls.Add(guide);
         Controls.Add(label3);
         Controls.Add(label2);
         Controls.Add(label1);
         Controls.Add(id3);
         Controls.Add(id2);
         Controls.Add(id1);
         Controls.Add(id0);
         Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "RegistrationIdForm";
         ShowIcon = false;
         StartPosition = FormStartPosition.CenterParent;
         Load += Id_Load;
         ResumeLayout(false);
         PerformLayout();

      }

      #endregion

      private System.Windows.Forms.TextBox id0;
      private System.Windows.Forms.TextBox id1;
      private System.Windows.Forms.TextBox id2;
      private System.Windows.Forms.TextBox id3;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label guide;
      private System.Windows.Forms.Button close;
      private System.Windows.Forms.Label guide2;
      private System.Windows.Forms.Button order;
      private System.Windows.Forms.Button ok;
   }
}
