/*
 * Checks the main window's searches against the dictionary ved_lib.syn. It reads the result text
 * in SYN_CNT and the words in wordView. The tests cover next and previous group, the match
 * conditions, the range, the mode switch, copy, double-click and trial masking. Search starts with
 * one clipboard word, then types another and runs it with IDOK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SynTests {
   /// <summary>The search jobs of the main window, on the dictionary ved_lib.syn.</summary>
   public class SearchTests {
      /// <summary>
      /// The ten words of the 喜び group in listing order, as shown while nothing is masked.
      /// </summary>
      static readonly string[] Joy = { "喜び", "嬉しさ", "歓喜", "喜悦", "愉悦", "快感", "満悦", "欣喜", "狂喜", "大喜び" };

      static Syn.Syn Search(string clip, string word) {
         Ui.Fresh();
         var f = Ui.Start(clip);
         Ui.Type(f, word);
         Ui.Click(f, "IDOK");
         return f;
      }

      [Fact]
      public void StartSearchesTheWordOnTheClipboard() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         Assert.Equal("類語一覧　登録数：29語", f.Text);
         Assert.Contains("『喜び』\nを検索します。", Ui.Notices());
         // The default partial match finds 喜び inside 2 words, 喜び and 大喜び, which lie in 1 group.
         Assert.Equal("類語 '部分' 1分類 2語ﾋｯﾄ", Ui.Count(f));
         Assert.Equal(new[] { "喜び", "大喜び" }, Ui.Words(f));
         Ui.Click(f, "IDOK");
         // IDOK then opens the group: 1 /1 is the first of one group, and [1 /10] is 喜び's place
         // among the group's ten words.
         Assert.Equal("類語 '部分' 1 /1 [1 /10]", Ui.Count(f));
         Ui.Close(f);
      });

      [Fact]
      public void SearchListsTheGroupWithTheWordSelectedAndBlinksWhenNothingIsFound() => Ui.Run(() => {
         var f = Search("喜び", "急ぐ");
         // 急ぐ is in two groups; the first lists four words with 急ぐ fourth, hence 1 /2 and [4 /4].
         Assert.Equal("類語 '部分' 1 /2 [4 /4]", Ui.Count(f));
         Assert.Equal(new[] { "走る", "駆ける", "疾走（しっそう）", "急ぐ" }, Ui.Words(f));
         Assert.True(Ui.Get<ListView>(f, "wordView").Items[3].Selected);
         Ui.Type(f, "猫");
         Ui.Click(f, "IDOK");
         // The no-hit text is polled rather than read at once.
         Assert.True(Ui.Pump(() => Ui.Count(f) == "該当掲載語なし"));
         Ui.Close(f);
      });

      [Fact]
      public void SearchAgainGoesToTheNextGroupAndPreviousGroupBack() => Ui.Run(() => {
         var f = Search("喜び", "急ぐ");
         // The button counts the groups left, 残 1; pressing it goes on to the second group.
         Assert.True(Ui.Pump(() => Ui.Get<Button>(f, "IDOK").Text == "残 1"));
         Ui.Click(f, "IDOK");
         Assert.Equal("類語 '部分' 2 /2 [3 /3]", Ui.Count(f));
         Assert.Equal(new[] { "歩く", "進む", "急ぐ" }, Ui.Words(f));
         Ui.Click(f, "IDRETRY");
         Assert.Equal("類語 '部分' 1 /2 [4 /4]", Ui.Count(f));
         Ui.Type(f, "喜悦");
         Ui.Click(f, "IDOK");
         // 喜悦 is in one group only, so going back finds no other group and a notice says so.
         Ui.Click(f, "IDRETRY");
         Assert.Contains("検索された語句には\n他の分類はありません。", Ui.Notices());
         Ui.Close(f);
      });

      [Fact]
      public void MatchConditionsChooseWhereTheWordStands() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("走");
         Assert.Equal(new[] { "走る", "疾走（しっそう）" }, Ui.Words(f));
         // JST1 keeps words starting with the search word, JST2 words ending with it, JST3 whole
         // words, and JST0 returns to partial matches.
         Ui.Click(f, "SYN_JST1");
         Assert.Equal(new[] { "走る" }, Ui.Words(f));
         Ui.Type(f, "しみ");
         Ui.Click(f, "SYN_JST2");
         Assert.Equal(new[] { "楽しみ", "悲しみ", "哀しみ" }, Ui.Words(f));
         Ui.Type(f, "疾走");
         Ui.Click(f, "SYN_JST3");
         Assert.Equal(new[] { "疾走（しっそう）" }, Ui.Words(f));
         Ui.Type(f, "急ぐ");
         Ui.Click(f, "SYN_JST0");
         Ui.Type(f, "走");
         Ui.Click(f, "SYN_JST1");
         // The condition set by the last button stays in force for the next typed word.
         Assert.Equal(new[] { "走る" }, Ui.Words(f));
         Ui.Type(f, "孤");
         Ui.Click(f, "SYN_JST3");
         // 孤 is a whole word nowhere, so the whole-word condition reports no match.
         Assert.True(Ui.Pump(() => Ui.Count(f) == "「完全」で一致なし"));
         Ui.Close(f);
      });

      [Fact]
      public void RangeListsTheGroupOrItsWholeSection() => Ui.Run(() => {
         var f = Search("喜び", "悲しみ");
         Assert.Equal(new[] { "悲しみ", "哀しみ", "悲哀", "悲嘆", "哀愁" }, Ui.Words(f));
         // The range widens to the whole section: its groups are split by a rule line, giving 5 +
         // 1 + 3 entries.
         Ui.Click(f, "SYN_AREA1");
         Assert.Equal(new[] { "悲しみ", "哀しみ", "悲哀", "悲嘆", "哀愁", "─────────", "寂しさ", "孤独", "侘しさ" }, Ui.Words(f));
         // しみ at the end: 楽しみ in section 1, then 悲しみ in section 2, whose range starts there
         Ui.Type(f, "しみ");
         Ui.Click(f, "SYN_JST2");
         Assert.Equal(15, Ui.Words(f).Count);
         // IDOK moves to the next hit, 悲しみ, whose section again gives 9 entries, rule line
         // included.
         Ui.Click(f, "IDOK");
         Assert.Equal("悲しみ", Ui.Words(f)[0]);
         Assert.Equal(9, Ui.Words(f).Count);
         Ui.Close(f);
      });

      [Fact]
      public void ModeSwitchListsEveryHitWithItsGroupAndBack() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("急ぐ");
         // The first press shows the first hit's group, 1 of 2; the second lists every hit with
         // its group number in the first column.
         Ui.Click(f, "IDNO");
         Assert.Equal("類語 '部分' 1 /2 [4 /4]", Ui.Count(f));
         Ui.Click(f, "IDNO");
         Assert.Equal("類語 '部分' 2分類 2語ﾋｯﾄ", Ui.Count(f));
         var items = Ui.Get<ListView>(f, "wordView").Items;
         Assert.Equal("1 急ぐ 2 急ぐ", string.Join(" ", items[0].Text.Trim(), items[0].SubItems[1].Text, items[1].Text.Trim(), items[1].SubItems[1].Text));
         Ui.Close(f);
      });

      [Fact]
      public void CopyPutsTheSelectedWordOnTheClipboard() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         // With nothing selected, copying only shows a notice and the clipboard keeps the start
         // word.
         Ui.Click(f, "IDIGNORE");
         Assert.Contains("語句を選択してください。", Ui.Notices());
         Ui.Get<ListView>(f, "wordView").Items[1].Selected = true;
         Ui.Click(f, "IDIGNORE");
         Assert.Equal("大喜び", Clipboard.GetText());
         Assert.Contains("大喜び\n\nをクリップボードにコピーしました。", Ui.Notices());
         Ui.Close(f);
      });

      [Fact]
      public void DoubleClickPutsTheWordInTheSearchBox() => Ui.Run(() => {
         Ui.Fresh();
         var f = Ui.Start("喜び");
         var view = Ui.Get<ListView>(f, "wordView");
         view.Items[1].Selected = true;
         // The list view has no public way to raise a double-click, so the protected handler is
         // invoked directly.
         typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
         Assert.Equal("大喜び", f.SYN_EDIT.Text);
         Ui.Close(f);
      });

      [Fact]
      public void TrialHidesTheWordsFromTheNinthOnAfterFiveSearches() => Ui.Run(() => {
         var f = Search("喜び", "喜び");
         // After the starting search and Search's IDOK, three more searches still list the whole
         // group.
         for (int i = 0; i < 3; i++) Ui.Click(f, "IDOK");
         Assert.Equal(Joy, Ui.Words(f));
         // The next search masks the ninth and tenth words, each keeping its first character with
         // one ＊ for every other character, so 大喜び becomes 大＊＊.
         Ui.Click(f, "IDOK");
         Assert.Equal(new[] { "喜び", "嬉しさ", "歓喜", "喜悦", "愉悦", "快感", "満悦", "欣喜", "狂＊", "大＊＊" }, Ui.Words(f));
         Assert.Contains("試用中は\n８語目以降は\n伏字表示されます。", Ui.Notices());
         Ui.Close(f);
      });
   }
}
