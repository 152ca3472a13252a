/*
 * Drives the whole program through the Ui helpers, each test in a fresh working folder. The tests
 * cover start and close, the settings file Syn.env, registration, the menu dialogs, search history
 * and migration from the old settings type. Modal dialogs are checked as the strings Ui.Describe
 * builds. Tests whose paths end the process run it separately and search its printed output.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Syn;
using Xunit;

namespace SynTests {
   /// <summary>Start, close, registration, the dialogs of the menu, history and old settings.</summary>
   public class ProgramTests {
      /// <summary>
      /// Binary-serializes any object to Syn.env in the current folder, which Ui.Fresh sets, so old
      /// Globals data can be planted as well as current settings.
      /// </summary>
      static void Save(object settings) {
         using (var st = File.Create("Syn.env")) new BinaryFormatter().Serialize(st, settings);
      }

      [Fact]
      public void FirstStartUsesTheDefaultsAndALaterStartReadsSynEnv() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         Assert.Equal(new Point(50, 50), f.Location);
         Ui.Close(f);
         // The changed place of slot 0 is written out, so the second start can only get it from
         // Syn.env.
         Syn.Syn.Settings.MfmRect[0] = new Rectangle(210, 120, 343, 666);
         Save(Syn.Syn.Settings);
         f = Ui.Start("喜び");
         Assert.Equal(new Point(210, 120), f.Location);
         Ui.Close(f);
      });

      [Fact]
      public void CloseAsksToRegisterThenSavesThePlaceForTheNextStart() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         f.Location = new Point(140, 90);
         // IDCANCEL closes the main window; exactly one modal dialog, the registration form, must
         // appear, and Ui.Answer closes it.
         var seen = Ui.Answer(() => Ui.Click(f, "IDCANCEL"));
         Assert.StartsWith("RegistrationIdForm|", Assert.Single(seen));
         Assert.Equal(new[] { "喜び" }, File.ReadAllLines("SynLog.txt"));
         f = Ui.Start("喜び");
         Assert.Equal(new Point(140, 90), f.Location);
         Ui.Close(f);
      });

      [Fact]
      public void RegistrationRefusesAWrongIdAndKeepsTheOldOne() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         // Each case gives four id fields and the expected message. A first field one digit short
         // fails the length check. A letter in the last field, and a well-formed but wrong id,
         // both fail registration.
         var cases = new[] {
            (new[] { "5000", "12345", "67890", "41" }, "入力桁数に誤りが在ります。"),
            (new[] { "50000", "12345", "67890", "4G" }, "登録に失敗しました。"),
            (new[] { "50000", "12345", "67890", "41" }, "登録に失敗しました。") };
         foreach (var (id, message) in cases) {
            char[] before = AppState.id;
            var seen = Ui.Answer(() => new RegistrationIdForm().ShowDialog(f), d => {
               if (d is RegistrationIdForm) {
                  for (int i = 0; i < 4; i++) Ui.Get<TextBox>(d, "id" + i).Text = id[i];
                  Ui.Click(d, "ok");
               } else d.Close();
            });
            // seen[0] is the registration form and seen[1] the message box it opens.
            Assert.Contains(message, seen[1]);
            Assert.Same(before, AppState.id);
            Assert.False(Syn.Syn.idCheck());
         }
         Ui.Close(f);
      });

      [Fact]
      public void InstallGuideBuysThroughTheStandInAndOpensTheVendorPages() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         var seen = Ui.Answer(() => Ui.Click(f, "wel"), d => {
            // Each button opens a Web dialog whose url Describe appends, so seen[1] and seen[2]
            // are the two pages.
            if (d is Store) {
               Ui.Click(d, "MS");
               Ui.Click(d, "HP");
               Ui.Click(d, "ToMail");
            }
            d.Close();
         });
         Assert.StartsWith("Store|", seen[0]);
         Assert.Contains("インストールをありがとうございます", seen[0]);
         Assert.EndsWith("|https://vendor.example/sys/", seen[1]);
         Assert.EndsWith("|https://vendor.example/sys/mail.htm", seen[2]);
         Assert.False(Syn.Syn.idCheck());
         Assert.False(AppState.free);
         Ui.Close(f);
      });

      [Fact]
      public void InquiryShowsTheProductVersionAndOpensTheForm() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         var seen = Ui.Answer(() => Ui.Click(f, "inq"), d => {
            if (d is Mail) Ui.Click(d, "toMail");
            d.Close();
         });
         Assert.StartsWith("Mail|", seen[0]);
         Assert.Contains("弊社へのお問合わせは", seen[0]);
         Assert.Contains("ProductVersion:", seen[0]);
         Assert.Contains("1.0.6", seen[0]);
         Assert.EndsWith("|https://vendor.example/sys/mail.htm", seen[1]);
         Ui.Close(f);
      });

      [Fact]
      public void MenuShowsAboutTheVendorPageAndTheSettingsNotice() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         var about = Assert.Single(Ui.Answer(() => Ui.Click(f, "apri")));
         // Describe lists controls in the order they were added: close, version, product. So About
         // ends with its version label and then the product name.
         Assert.EndsWith("|Version 1.0.6|類語一覧", about);
         Assert.EndsWith("|https://support.example/sys/", Assert.Single(Ui.Answer(() => Ui.Click(f, "HP"))));
         Ui.Click(f, "Env");
         Assert.Contains("設定画面は調整中です。", Ui.Notices());
         Ui.Close(f);
      });

      [Fact]
      public void HistoryListsSearchedWordsNewestFirstAcrossARestartAndSearchesTheChosenOne() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("悲しみ");
         Ui.Type(f, "喜び");
         Ui.Click(f, "IDOK");
         Ui.Close(f);
         f = Ui.Start("急ぐ");
         var seen = Ui.Answer(() => Ui.Click(f, "IDABORT"), d => {
            // The history holds 悲しみ from the first start, 喜び from the typed search and 急ぐ from the
            // second start. Newest first gives 急ぐ,喜び,悲しみ, so index 2 is 悲しみ.
            Ui.Get<ListBox>(d, "logList").SelectedIndex = 2;
            Ui.Click(d, "select");
         });
         Assert.EndsWith("|急ぐ,喜び,悲しみ", Assert.Single(seen));
         Assert.Equal("悲しみ", f.SYN_EDIT.Text);
         Assert.Equal(new[] { "悲しみ" }, Ui.Words(f));
         Ui.Close(f);
      });

      [Fact]
      public void YesToTheMigrationCopiesTheOldSettingsIntoTheFirstFormat() => Ui.Run(() => {
         Ui.Fresh();
         // An old Globals in Syn.env makes the start ask about migration; answering Yes copies its
         // rectangle and line count into slot 0.
         Save(new Globals { MfmRect = new Rectangle(300, 200, 343, 666), line = 33 });
         var f = Ui.Start("喜び", d => d.DialogResult = DialogResult.Yes);
         Assert.Equal(new Point(300, 200), f.Location);
         Assert.Equal(33, AppState.line);
         Ui.Close(f);
      });

      /// <summary>
      /// Starts the program in a process of its own (Child), in this folder. The UI thread pumps
      /// meanwhile: the tests' process holds the clipboard that the program reads at start.
      /// </summary>
      static string Child(string exe) {
         // Runs the test assembly, whose entry point is Child.Main, under mono. Its output is read
         // asynchronously so the pipe cannot fill while this thread pumps.
         var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
         var o = p.StandardOutput.ReadToEndAsync();
         Assert.True(Ui.Pump(() => p.HasExited, 60000));
         return o.Result;
      }

      [Fact]
      public void NoToTheMigrationShowsTheFailureAndExits() => Ui.Run(() => {
         Ui.Fresh();
         // Text that does not deserialize is treated as an old file, and Child answers No to each
         // dialog.
         File.WriteAllText("Syn.env", "damaged");
         string o = Child(typeof(Ui).Assembly.Location);
         Assert.Contains("環境設定ファイルが旧バージョン用です。", o);
         Assert.Contains("Mail|", o);
         Assert.Contains("『類語一覧』は起動に失敗しました。", o);
         Assert.DoesNotContain("RegistrationIdForm|", o);   // it ended before its window was shown
         Assert.Equal("damaged", File.ReadAllText("Syn.env"));
      });

      [Fact]
      public void CloseShowsStoreWhereTheProgramFolderHoldsPhase() => Ui.Run(() => {
         string from = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
         // A subfolder named phase receives a copy of every file in the program folder; a program
         // started from there shows Store on close instead of the registration form.
         string to = Path.Combine(Ui.Fresh(), "phase");
         Directory.CreateDirectory(to);
         foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
         string o = Child(Path.Combine(to, Path.GetFileName(typeof(Ui).Assembly.Location)));
         Assert.Contains("Store|", o);
         Assert.DoesNotContain("RegistrationIdForm|", o);
      });
   }
}
