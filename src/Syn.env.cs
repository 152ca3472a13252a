/*
 * Runs a thesaurus window. It loads an encoded dictionary into the shared byte buffer, decodes it
 * in place, and searches its length-prefixed Shift_JIS records for the word typed in or taken from
 * the clipboard. search() fills per-hit word lists and per-group byte ranges. listDsp() shows one
 * group's synonym or related-word range, and listStore() lists every hit numbered by group; the
 * buttons step between groups or switch match mode, range and view. Settings move between the
 * static AppState class and a serialized FormSettings object: loadGlobals() reads them on load and
 * saveGlobals() writes them on close, while a timer blinks the remaining-group count and the
 * not-found messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text;								// エンコード／デコード
using System.Reflection;
using System.Management;						// WMI
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Soap;

namespace Syn {

	/// <summary>
	/// Form that owns the search state: the current group range (phead/ptail/phit), the saved
	/// ranges of every hit group, and the word arrays that the list views draw from.
	/// </summary>
	public class Syn : Form {
		private const string envfn = "Syn.env";
		/// <summary>
		/// Set only when no settings file existed at startup.
		/// </summary>
		private bool firstWake;
		/// <summary>
		/// Set by getOsNum(): 2 or 1 when the OS caption contains "10" or "8" past its first
		/// character, otherwise 0.
		/// </summary>
		public static int osVer;
		/// <summary>
		/// Its first digit is the leading character every registration id must carry for idCheck(),
		/// and it is the base serial that idSetUWP() adds the day count to.
		/// </summary>
		private const int ID_BASE = 50000;
		/// <summary>
		/// True for word-search mode, where one group is listed at a time through listDsp(). False
		/// for category mode, where listStore() shows every hit.
		/// </summary>
		private bool hMod;
		/// <summary>
		/// Match mode used by search() and indexed into jsttx: 0 partial, 1 prefix, 2 suffix, 3
		/// exact.
		/// </summary>
		private int jst;
		private string word;
		/// <summary>
		/// Buffer offset of the first matching record in the current group, or -1 before any hit;
		/// listDsp() compares record offsets with it to find the row to highlight.
		/// </summary>
		private int phit;

		public Syn() {
			InitializeComponent();
		}

		/// <summary>
		/// A failed settings load ends the process after a report is posted and a contact dialog is
		/// shown, so nothing below it runs without Settings filled in.
		/// </summary>
		private void Syn_Load(object sender, EventArgs e) {
			AppState.MainForm = this;

			if (!loadGlobals()) {								// 環境設定ファイル読込
				logPost("起動失敗");
				string s = "『類語一覧』は起動に失敗しました。\n"+
					"環境設定ファイル「"+envfn+"」の不具合が考えられます。\n" +
					AppState.apPath + "\n" +
					"に在る「"+envfn+"」を削除してみてください。\n" +
					"改善しない場合は調査致しますので、お手数ですが" +
					"弊社に「起動失敗」と、ご連絡ください。";
				new Mail(new string[] { s }).ShowDialog();
				System.Environment.Exit(0);
				return;
			}
			AppState.free = idCheck();

			// A saved rectangle of zero or near-zero size, as on first start, keeps the designer's
			// CenterScreen placement.
			if (AppState.MfmRect.Width > 100 && AppState.MfmRect.Height > 50) {
				this.StartPosition = FormStartPosition.Manual;		// Mono centers a CenterScreen form after Load
				this.Location = new System.Drawing.Point(AppState.MfmRect.Left, AppState.MfmRect.Top);
			}
		}

		/// <summary>
		/// Runs after Load, so AppState already holds the restored settings. The dictionary must be
		/// loaded by getSyn() before search() reads SynBuffer.
		/// </summary>
		private void Syn_Shown(object sender, EventArgs e) {
			jst = AppState.synjst < 0 ? 0 : AppState.synjst;
			setRb(SYN_JST, jst);
			setRb(SYN_AREA, area);

			wordView.Columns.Add("分類");
			wordView.Columns.Add(" 語 句");
			SYN_EDIT.SelectionIndent = 5;

			SynLog.SynlogLdSv(false);
			hMod = AppState.synhit;
			AppState.wordcnt = getSyn();
			this.Text = "類語一覧　登録数：" + AppState.wordcnt.ToString("#,0") + "語";

			string s;
			// Only single-line clipboard text becomes the search word; text containing a newline
			// is ignored and the edit box stays empty.
			if (Clipboard.ContainsText()) {
				s = Clipboard.GetText();
				int px = s.IndexOf('\n');
				TraceForm.Log(px.ToString() + " " + s);
				if (px < 0) {
					SYN_EDIT.Text = s;
					MessageBoxHelper.Show("『" + s + "』\nを検索します。", "確認", 1000);
				}
			} else {
				MessageBoxHelper.Show("検索語を入力してください。", "確認", 1000);
			}

			// search() runs even with an empty word. synbufSearch() rejects an empty pattern, so
			// that just leaves hitGcnt at 0 and starts the not-found blink.
			search();
			if (hitGcnt > 0) {
				if (hMod) {
					listDsp();
					hitPosSv = -1;
				} else {
					hitPos = -1;			// 分類表示へ行く時
					listStore();
				}

				selPos = -1;
			}

			// The 500 ms tick drives blinkExec(), which both animates the remaining-group count
			// and times out the not-found message.
			blkTimer = new System.Windows.Forms.Timer();
			blkTimer.Enabled = true;
			blkTimer.Interval = 500;
			blkTimer.Tick += new EventHandler(blinkExec);
		}

		/// <summary>
		/// In category mode with an unchanged word, the first press switches to word mode with
		/// hitNo at -1. serExec() then steps it to 0, so the list starts at the first group.
		/// </summary>
		private void IDOK_Click(object sender, EventArgs e) {
			if (!hMod && !wordChg) {
				hMod = true;			//語句検索モード
				hitNo = -1;
			}
			serExec();

			if (hitGcnt > 0) {
				wordView.Focus();
				if (hMod) {
					listDsp();
					hitPosSv = -1;
				} else {
					hitPos = -1;			// 分類表示へ行く時
					listStore();
				}
			}
		}

		/// <summary>
		/// selPos indexes sStr directly, which stays valid because both list builders add exactly
		/// one row per sStr entry.
		/// </summary>
		private void wordView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
			if (e.IsSelected) {
				selPos = e.ItemIndex;
				TraceForm.Log("SelectedIndexChanged：" +selPos.ToString());
			}
		}
		/// <summary>
		/// Setting the text raises TextChanged, which also zeroes hitGcnt. The next 検索 press
		/// therefore runs a fresh search for the chosen word instead of stepping groups.
		/// </summary>
		private void wordView_DoubleClick(object sender, EventArgs e) {
			if (selPos < 0) return;
			string s = sStr[selPos];
			TraceForm.Log(selPos.ToString() + " " + s);
			SYN_EDIT.Text = s;
			hitGcnt = 0;
		}

		/// <summary>
		/// Zeroing hitGcnt marks the previous results as stale, so serExec() searches again instead
		/// of stepping through old groups.
		/// </summary>
		private void SYN_EDIT_TextChanged(object sender, EventArgs e) {
			TraceForm.Log(SYN_EDIT.Text);
			hitGcnt = 0;
		}

		/// <summary>
		/// On OK the chosen history word replaces the edit text and is searched at once, with the
		/// same display branch as the 検索 button.
		/// </summary>
		private void IDABORT_Click(object sender, EventArgs e) {
			SynLog f = new SynLog();
			DialogResult ret = f.ShowDialog(this);
			if (Enum.GetName(typeof(DialogResult), ret).Equals("OK")) {
				TraceForm.Log(SynLog.retWord);
				SYN_EDIT.Text = SynLog.retWord;
				search();
				if(hitGcnt > 0) {
					wordView.Focus();
					if(hMod) {
						listDsp();
						hitPosSv = -1;
					} else {
						hitPos = -1;
						listStore();
					}
				}
			}
		}

		private void SYN_JST0_Click(object sender, EventArgs e) {
			jstChange(0);
		}
		private void SYN_JST1_Click(object sender, EventArgs e) {
			jstChange(1);
		}
		private void SYN_JST2_Click(object sender, EventArgs e) {
			jstChange(2);
		}
		private void SYN_JST3_Click(object sender, EventArgs e) {
			jstChange(3);
		}
		/// <summary>
		/// Re-runs the search with the new match mode, which resets the group position to the first
		/// hit group.
		/// </summary>
		private void jstChange(int mode) {
			jst = mode;
			search();
			if (hitGcnt > 0) {
				if (hMod) {
					listDsp();
				} else {
					hitPos = -1;
					listStore();
				}
			}
		}
		private void SYN_AREA0_Click(object sender, EventArgs e) {
			areaDsp(0);
		}
		private void SYN_AREA1_Click(object sender, EventArgs e) {
			areaDsp(1);
		}
		/// <summary>
		/// Only the range changes, so the current group's saved bounds are reused without a new
		/// search.
		/// </summary>
		private void areaDsp(int mode) {
			area = mode;
			listDsp();
		}

		/// <summary>
		/// Steps backwards with wrap-around, the mirror of serExec(): with 3 groups and hitNo 0 it
		/// goes to group 2. The saved ranges of that group are then copied into the live bounds.
		/// </summary>
		private void IDRETRY_Click(object sender, EventArgs e) {
			if(hitGcnt > 1) {
				if(hitNo > 0) {
					hitNo--;
				} else {
					hitNo = hitGcnt -1;
				}
				phit    =   phit_sv[hitNo];
				phead[0] = phead_sv[hitNo,0];
				ptail[0] = ptail_sv[hitNo,0];
				phead[1] = phead_sv[hitNo,1];
				ptail[1] = ptail_sv[hitNo,1];
				listDsp();
			} else {
				MessageBoxHelper.Show("検索された語句には\n他の分類はありません。", "確認", 2000);
			}
		}

		/// <summary>
		/// search() runs first because listDsp() overwrites sStr with display rows, while
		/// listStore() needs sStr to hold the search hits again.
		/// </summary>
		private void IDNO_Click(object sender, EventArgs e) {
			search();
			if (hMod) {
				if (hitGcnt < 2) {
					MessageBoxHelper.Show("検索された語句には\n他の分類はありません。", "確認", 2000);
				} else {
					hMod = false;			//分類表示モード
					hitPos = hitPosSv;
					listStore();
				}
			} else {
				hMod = true;			//語句検索モード
				listDsp();
			}
		}

		/// <summary>
		/// selPos is reset after copying, so a second press without a new selection only shows the
		/// prompt.
		/// </summary>
		private void IDIGNORE_Click(object sender, EventArgs e) {
			if (selPos < 0) {
				MessageBoxHelper.Show("語句を選択してください。", "確認", 2000);
				return;
			}
			string s = sStr[selPos];
			Clipboard.SetText(s);
			MessageBoxHelper.Show(s + "\n\nをクリップボードにコピーしました。", "確認", 2500);
			selPos = -1;
		}
		private void IDYES_Click(object sender, EventArgs e) {
			SynHelp();
		}

		/// <summary>
		/// The registration prompt comes before saving, so an id entered in that dialog can be
		/// written out by saveGlobals().
		/// </summary>
		private void Syn_FormClosing(object sender, FormClosingEventArgs e) {
			if (!AppState.free) {
				if (GetAppPath().IndexOf("phase") > 0) {
					new Store().ShowDialog(this);
				} else {
					new RegistrationIdForm().ShowDialog(this);
				}
			}
			// The bounds must be stored before saveGlobals(), because formSave() copies MfmRect
			// from AppState into the current settings page.
			AppState.MfmRect = DesktopBounds;
			SynLog.SynlogLdSv(true);
			saveGlobals();
			if (blkTimer != null) {
				blkTimer.Stop();
				blkTimer.Dispose();
				blkTimer = null;
			}
		}

		private void IDCANCEL_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Handles the 検索 button: it either steps to the next saved group of the current results or
		/// runs a new search.
		/// </summary>
		private void serExec() {
			// While the not-found message is still blinking (notf 1 to 5), presses are ignored.
			if (notf > 0) return;
			if (!wordChg) {			//語句に変更がなければ
				// With no results (for example after the text was edited) a new search runs. With
				// a single group, hitNo is pinned to 0 and only a notice is shown.
				if (hitGcnt < 2) {	//検索ページが１件であれば
					if (hitGcnt == 0) {
						search();
					} else {
						hitNo = 0;
						MessageBoxHelper.Show("検索された語句には\n他の分類はありません。", "類語一覧", 1000);
					}
				} else {			//検索ページが複数
					// Cycles forward with wrap-around: with 4 groups, hitNo goes 0, 1, 2, 3, 0.
					if (hitNo < hitGcnt-1) {
						hitNo++;
					} else {
						hitNo = 0;
					}
					phit	=   phit_sv[hitNo];
					phead[0] = phead_sv[hitNo,0];
					ptail[0] = ptail_sv[hitNo,0];
					phead[1] = phead_sv[hitNo,1];
					ptail[1] = ptail_sv[hitNo,1];
				}
				listDsp();
			} else {			//語句に変更したら
				wordChg = false;
				search();
				if (hitGcnt > 0) {
					if (hMod) {
						listDsp();
						hitPosSv = -1;
					} else {
						hitPos = -1;			// 分類表示へ行く時
						listStore();
					}
				} else {
					countDsp(0);
					MessageBoxHelper.Show("検索語\n『" + word + "』\nが見付かりません。", "類語一覧", 1000);
				}
			}
			// The search counter stops rising once the trial notice has been shown; listDsp()
			// masks entries only after it reaches 5.
			if (!inhbmsg) AppState.syncnt++;
		}

		public static bool getTxtSz = false;
		public static bool getTagSz = false;

		/// <summary>
		/// Scans every record in SynBuffer. Each record is a header byte (top two bits are the
		/// kind, low six bits the body length in 2-byte units) followed by the Shift_JIS body. A
		/// non-zero kind starts a category. Each category containing at least one match is saved as
		/// a hit group with its narrow range (index 0) and wider range (index 1).
		/// </summary>
		private void search() {
			hitGcnt = hitWcnt = 0;				// 語句検索にヒットした件数

			byte[] buf = new byte[60];
			word = SYN_EDIT.Text;				// 対象語句
			AppState.syntx = SYN_EDIT.Text;
			byte[] kstr = new byte[20];
			try {
				// If encoding fails, kstr keeps its 20 zero bytes and the search looks for those
				// bytes.
				kstr = Encoding.GetEncoding("shift_jis").GetBytes(word);
			} catch(Exception) { ; }
			int slen = kstr.Length;			// 対象語句の長さ

			byte clm;
			string ret = "";
			int colr, len1, ken;
			int cff = 0;
			int kcnt = 0;

			notv = 0;						//ダミー（行数）
			phit    =  -1;					// 索引開始時
			ptail[0] = ptail[1] = -1;		// ボディ開始時

			bool off = false;
			int noff = 0;

			// A group is saved only when a later header closes it.
			while (kcnt < AppState.SynBufferCount) {
				clm = AppState.SynBuffer[kcnt];
				// Kind 2 opens a wide section, and any non-zero kind opens a narrow category.
				colr = (clm & 192) >> 6;			// 先頭２ビット
				if (colr > 0) {
					// Before the first match of a group, each header moves the start of the narrow
					// range; a kind-2 header also moves the start of the wide range.
					if (phit < 0) {
						phead[0] = kcnt;
						if (colr == 2) {
							phead[1] = kcnt;
						}
					} else if (ptail[0] < 0) {
						ptail[0] = kcnt;
						if (cff > 0) {
							phit_sv[hitGcnt]    =   phit;
							phead_sv[hitGcnt,0] = phead[0];
							phead_sv[hitGcnt,1] = phead[1];
							ptail_sv[hitGcnt,0] = ptail[0];
							ptail_sv[hitGcnt,1] = ptail[1];
							hitGcnt++;
							cff = 0;
							phit = ptail[0] = ptail[1] = -1;
							phead[0] = kcnt; if (colr == 2) phead[1] = kcnt;	// この記録から始まる分類
							off = true;
						}
					}
					// The wide range of all groups saved since the last kind-2 header ends at the
					// next kind-2 header. noff marks the first group still waiting for that end.
					if ((colr == 2) & off) {
						for (int ix = noff; ix < hitGcnt; ix++) ptail_sv[ix,1] = kcnt;
						noff = hitGcnt;
						off = false;
					}
				}
				kcnt++;
				// Body length in bytes, capped at the 60-byte buffer. For example, a header with
				// low bits 5 gives a 10-byte body, or five double-byte characters.
				len1 = ((clm & 63) * 2);
				if (len1 > 60) len1 = 60;
				// ken is the byte offset of the search word inside the body, or -1 if it is
				// absent. Any raw match sets notv, so the not-found message can say which mode
				// rejected it.
				ken = synbufSearch(kcnt, len1, kstr, slen);
				if (ken > -1) {
					notv = jst;
					// kmst is the byte length of the headword before any bracketed note.
					int kmst = kCut(kcnt,len1);
					// Partial accepts a match starting inside the headword. Prefix needs offset 0
					// and a longer headword. Suffix needs the match to end exactly at kmst. Exact
					// needs offset 0 and equal length. For example, a 4-byte word in a body whose
					// bracket starts at byte 6 matches as a suffix only at offset 2.
					if (jst == 0 && ken <= kmst ||
						(jst == 1 && ken == 0 && kmst > slen) ||
						(jst == 2 && ken == (kmst-slen) && kmst > slen) ||
						(jst == 3 && ken == 0 && kmst == slen)) {
						for (int ix = 0; ix < len1; ix++) buf[ix] = AppState.SynBuffer[kcnt+ix];
						for (int ix = len1; ix < 60; ix++) buf[ix] = 0;
						ret = "";
						try {
							ret = Encoding.GetEncoding("Shift_JIS").GetString(buf);
						} catch(Exception) { ; }
						// The decoded string carries trailing NULs from the zero padding. Cutting
						// at len1/2 keeps one character per two bytes.
						ret = ret.Substring(0,len1/2);
						sStr[hitWcnt]   = ret;
						// A word records the group number it will get when its group is saved,
						// that is, the current hitGcnt.
						sPage[hitWcnt]  = hitGcnt;
						hitWcnt++;
						// The scan stops at dMax words; the group in progress then has not been
						// saved.
						if (hitWcnt >= dMax) {
							break;			// 5000件以上は無視
						}
						if (phit < 0) phit = kcnt - 1;
						cff++;
					}
				}
				kcnt += len1;
			}
			// Loads the first hit group into the live bounds so that both list builders start
			// there.
			if (hitGcnt > 0) {
				phit    =   phit_sv[0];
				phead[0] = phead_sv[0,0];
				phead[1] = phead_sv[0,1];
				ptail[0] = ptail_sv[0,0];
				ptail[1] = ptail_sv[0,1];
				hitNo = 0;
				SynLog.SynlogAdd(word);
			} else {
				notf = 1;
			}
		}

		/// <summary>
		/// Matches only at even byte offsets and compares two bytes at a time, so a double-byte
		/// character is never matched across a character boundary. A pattern with an odd byte count
		/// never reaches jx == slen - 2, so it never matches.
		/// </summary>
		public int synbufSearch(int p, int len, byte[] str, int slen) {
			if(len < 1 || slen < 1 || len < slen || str.Length < 2) return -1;
			int ix,jx;
			for(ix=0; ix<len-slen+1; ix+=2) {
				for(jx=0; jx<slen; jx+=2) {
					if(p+ix+jx >= AppState.SynBufferCount ||
						AppState.SynBuffer[p+ix+jx] != str[jx] ||
						AppState.SynBuffer[p+ix+jx+1] != str[jx+1]) break;
					if(jx == slen -2) return ix;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the byte offset of the first full-width opening parenthesis or bracket
		/// (Shift_JIS 0x81 0x69 or 0x81 0x6D). If neither is present it returns the whole length.
		/// </summary>
		private int kCut(int p,int len) {
			int ret = len;
			for (int ix = 0;ix < len;ix+=2) {
				if((AppState.SynBuffer[p+ix] & 0xFF) == 0x81) {
					int vx = AppState.SynBuffer[p+ix+1] & 0xFF;
					if (vx == 0x69 || vx == 0x6D) {		// カッコ始め
						ret = ix;
						break;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// String counterpart of kCut(): it cuts at （ or ［ only when one appears after the first
		/// character, so listStore() can compare bare headwords with the search word.
		/// </summary>
		private string kCutStr(string s) {
			int ix = s.IndexOf('（');
			if (ix > 0) {
				s = s.Substring(0, ix);
			}
			ix = s.IndexOf('［');
			if (ix > 0) {
				s = s.Substring(0, ix);
			}
			return s;
		}

		private string word_sv = "";
		/// <summary>
		/// Live byte bounds of the displayed group; index 0 is the narrow category range and index
		/// 1 the wide range. The upper bound is exclusive.
		/// </summary>
		private int[] phead = new int[2];
		private int[] ptail = new int[2];
		/// <summary>
		/// Per-group copies of the bounds, filled by search() and copied back into the live bounds
		/// when a group is selected. Up to scrMax groups.
		/// </summary>
		private int[,] phead_sv = new int[scrMax,2];
		private int[,] ptail_sv = new int[scrMax,2];
		private int[] phit_sv = new int[scrMax];

		string[] jsttx = { "部分", "先頭", "後端", "完全" };
		const int scrMax = 3000;
		/// <summary>
		/// Holds search hits after search(), but listDsp() overwrites it with display rows,
		/// including separators.
		/// </summary>
		string[]    sStr = new string[dMax];
		/// <summary>
		/// Group number of each hit word, used by listStore() to number the rows.
		/// </summary>
		int[]    sPage = new int[dMax];
		/// <summary>
		/// 1-based word number of each displayed row, with 0 for separator rows.
		/// </summary>
		int[]    spos = new int[dMax];
		int hitGcnt;					// ヒットし
		int hitWcnt;					// ヒットし
		/// <summary>
		/// Index of the displayed group within the saved groups, from 0 to hitGcnt - 1.
		/// </summary>
		int hitNo;						// ヒットし数
		/// <summary>
		/// Row index (separators included) that gets selected and scrolled into view, or -1 if
		/// none.
		/// </summary>
		int hitPos;						// ＨＩＴする一覧の行数
		int selPos;						// 語句一覧上での選択行;
		int dspCnt;						// 語句一覧で表示した行数
		int hitPosSv;

		/// <summary>
		/// Indexed by notv: entry 0 when no record contained the word at all, otherwise the entry
		/// for the match mode that rejected it.
		/// </summary>
		string[] notw = {
			"該当掲載語なし",
			"「先頭」で一致なし",
			"「後端」で一致なし",
			"「完全」で一致なし"}; 

		const int dMax = 5000;
		bool wordChg;
		bool inhbmsg;
		int area; 
		/// <summary>
		/// Not-found blink step: 0 is idle, and 1 to 5 are advanced by blinkExec() on each tick.
		/// </summary>
		int notf;
		int notv;
		int blink = 0;
		string sep = "─────────";
		int pos_sv = -1;
		/// <summary>
		/// Lists the records of the current group between phead[area] and ptail[area]. It rebuilds
		/// sStr and spos as rows, marks the row of phit, and may mask rows for an unregistered
		/// copy.
		/// </summary>
		private void listDsp() {
			int ix;
			int vx = 200;
			int kst;
			byte[] buf = new byte[vx];
			byte mode;
			int hpos = -1;
			hitPos = -1;

			ix = phead[area];
			int i = 0;
			dspCnt = 0;					// 語句一覧上のｶｳﾝﾄ
			// The wide range can end after the narrow one, so area 1 usually lists more records.
			while (ix < ptail[area]) {
				mode = AppState.SynBuffer[ix];
				int vx2 = (mode >> 6) & 3;
				// In the wide range, each kind-1 header that starts a category gets a separator
				// row before it.
				if(area == 1 && vx2 == 1) {	// 「関連語」
					sStr[i]=sep;
					spos[i] = 0;
					i++;
				}
				// hpos counts only word rows, for the counter text; hitPos also counts separators,
				// to index ListView items.
				if(ix == phit) {			// 検索ページなら
					hpos = dspCnt;
					hitPos = i;
				}

				ix++;					// modeを読み飛ばす
				// Unlike search(), the length is not capped, because the 200-byte buffer holds the
				// 6-bit maximum of 126 bytes.
				vx = (mode & 63) * 2;
				for(kst=0; kst<vx; kst++) buf[kst] = AppState.SynBuffer[ix+kst];
				for(kst=vx; kst<200; kst++) buf[kst] = 0;
				string ret2 = "";
				try {
					ret2 = Encoding.GetEncoding("Shift_JIS").GetString(buf);
				} catch(Exception) { ; }
				sStr[i]  = ret2.Substring(0,vx/2);
				spos[i++] = ++dspCnt;
				ix += vx;
			}

			wordView.Items.Clear();
			for (ix = 0; ix < i; ix++) {
				var item = wordView.Items.Add("");
				// Rows stay readable when the copy is registered, for the first eight rows, for
				// the hit row, and during the first five searches. Other rows are masked, and the
				// notice appears once per run.
				if (AppState.free || ix < 8 || ix == hitPos || AppState.syncnt < 5) {
					item.SubItems.Add(sStr[ix]);
				} else {
					item.SubItems.Add(scramble(sStr[ix]));
					if (!inhbmsg) {
						MessageBoxHelper.Show("試用中は\n８語目以降は\n伏字表示されます。", "お知らせ", 5000);
						inhbmsg = true;
					}
				}
			}
			if (hitPos > -1) {
				// Scrolls to the end first, then back to seven rows above the hit, so the hit row
				// lands about eight rows below the top.
				int vx4 = 7;
				if (hitPos > vx4) {
					wordView.EnsureVisible(wordView.Items.Count - 1);
					wordView.EnsureVisible(hitPos - vx4);
				}
				wordView.Items[hitPos].Selected = true;
				wordView.Select();
			}

			selPos = -1;

			countDsp(hpos + 1);
		}

		/// <summary>
		/// Category view: one row per hit word, with the group number shown only on the first word
		/// of each group. Callers set hitPos before calling, because it is only updated here on an
		/// exact headword match.
		/// </summary>
		private void listStore() {
			wordView.Items.Clear();
			dspCnt = hitWcnt;
			int sp = -1;
			int op = -1;
			for (int ix = 0;  ix < hitWcnt; ix++) {
				// Group numbers are shown 1-based and right-aligned in three characters.
				if (sPage[ix] != op) {
					wordView.Items.Add(string.Format("{0, 3}", sPage[ix]+1)).SubItems.Add(sStr[ix]);
				} else {
					// Padding is the digit count plus two spaces; for group 12 that is four
					// spaces.
					string space = "      ".Substring(0,(sPage[ix]+1).ToString().Length + 2);
					wordView.Items.Add(space).SubItems.Add(sStr[ix]);
				}
				op = sPage[ix];
				// If several headwords equal the search word exactly, the last one gives the
				// selected row.
				if (word.Equals(kCutStr(sStr[ix]))) {
					sp = dspCnt;
					hitPos = ix;
				}
			}
			// Width -2 lets the ListView auto-size each column.
			foreach (ColumnHeader ch in wordView.Columns) ch.Width = -2;
			if (hitPos > -1) {
				int vx4 = 7;
				if (hitPos > vx4) {
					wordView.EnsureVisible(wordView.Items.Count - 1);
					wordView.EnsureVisible(hitPos - vx4);
				}
				wordView.Items[hitPos].Selected = true;
				wordView.Select();
			}

			selPos = -1;
			countDsp(sp+1);
		}

		/// <summary>
		/// In word mode the text shows group position and total, then the hit row and the row
		/// count. In category mode it shows group and word totals and hides the range buttons,
		/// which only affect listDsp().
		/// </summary>
		private void countDsp(int val) {
			string s;
			bool fg = true;

			s = "類語 '" + jsttx[jst] + "' ";
			if (hMod) {
				s += (hitNo + 1).ToString() + " /" + hitGcnt.ToString() + " [" + val.ToString() + " /" + dspCnt.ToString() + "]";
			} else {
				s += hitGcnt.ToString() + "分類 " + hitWcnt.ToString() + "語ﾋｯﾄ";
				fg = false;
			}
			SYN_CNT.Text = s;
			SYN_AREA0.Visible = fg;
			SYN_AREA1.Visible = fg;
		}

		/// <summary>
		/// Each tick of the 500 ms timer lands here.
		/// </summary>
		private void blinkExec(object sender, EventArgs e) {
			int[] ifs = { 18, 15, 13, 11 };
			if (hitGcnt > 1) {
				blink++;
				if (blink > 2) blink = 0;
				// Remaining groups after the current one. Its digit count picks the font size, so
				// 5 uses 18 pt and 123 uses 13 pt. Four digits are enough for up to scrMax groups.
				int vx = hitGcnt - hitNo - 1;
				IDOK.Font = new Font(IDOK.Font.FontFamily, ifs[(vx.ToString().Length - 1)]);
				// blink runs 0, 1, 2: the count shows on 1, the button is blanked on 0, and 2
				// keeps the previous text, which makes the count visible for two ticks.
				if (blink == 1) IDOK.Text = "残 " + vx.ToString();
				if (blink == 0) IDOK.Text = "　";
			} else {
				// Setting blink to 3 restores the normal caption once, instead of on every tick.
				if (blink < 3) {
					IDOK.Font = new Font(IDOK.Font.FontFamily, ifs[0]);
					IDOK.Text = "検 索";
					blink = 3;
				}
			}
			// Odd steps show the reason and even steps show the word, over five ticks: reason,
			// word, reason, word, reason. Then it returns to idle.
			if (notf > 0) {
				if (notf % 2 > 0) {
					SYN_CNT.Text = notw[notv];
				} else {
					SYN_CNT.Text = word;
				}
				notf++;
				if (notf > 5) notf = 0;
			}
		}

		public static FormSettings Settings = null;

		/// <summary>
		/// Reads the dictionary next to the executable and decodes it in place, record by record.
		/// It returns the record count for the title bar, or 0 if the file cannot be read.
		/// </summary>
		int getSyn() {
			string fn = "ved_lib.syn";
			string path = GetAppPath() + fn;
			try {
				AppState.SynBuffer = File.ReadAllBytes(path);
			}
			catch {
				MessageBoxHelper.Show("類語辞書が見付かりません。", "エラー", 2000);
				return 0;
			}
			AppState.SynBufferCount = AppState.SynBuffer.Length;
			int cnt = 0;
			int slen;
			byte bb;
			int bx;
			int mln = 30;
			byte[] buf = new byte[mln];
			int ix = 0;
			while(ix < AppState.SynBufferCount) {
				// The header byte is restored first, because its low six bits give the length of
				// the body that follows.
				bb = (byte)(AppState.SynBuffer[ix]^21);
				AppState.SynBuffer[ix++] = bb;
				slen = (bb & 0x3F)*2;
				if (slen > mln) slen = mln;
				if (ix+slen >= AppState.SynBufferCount) break;
				for(bx=0; bx<slen; bx++) buf[bx] = AppState.SynBuffer[ix+bx];
				// Only the body goes through cipher(); the restored header stays in the buffer,
				// where search() and listDsp() read it.
				buf = cipher(false, buf, slen);	// 復号化
				for(bx=0; bx<slen; bx++) AppState.SynBuffer[ix+bx] = buf[bx];
				ix += slen;
				cnt++;
			}
			return cnt;
		}

		/// <summary>
		/// WMI query; any failure leaves the result at 0.
		/// </summary>
		private int getOsNum() {
			int ret = 0;
			try {
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				string os = "";
				foreach (ManagementObject manage in moc) {
					os = manage["Caption"].ToString();
					TraceForm.Log(os);
					manage.Dispose();
				}
				moc.Dispose();
				mc.Dispose();
				if (os.IndexOf("10") > 0) {
					ret = 2;
				} else if (os.IndexOf("8") > 0) {
					ret = 1;
				}
			} catch (Exception) {
			}
			return ret;
		}

		/// <summary>
		/// Posts a startup-failure report with machine details when a network is available. The
		/// upload is waited on, so the caller continues only after it finishes or fails.
		/// </summary>
		private void logPost(string er) {
			if (!NetworkInterface.GetIsNetworkAvailable()) return;
			string url = "https://support.example/post.php";
			try {
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				string os = "";
				string org = "";
				int tmem = 0, pmem = 0;
				foreach (ManagementObject manage in moc) {
					os = manage["Caption"].ToString();					// About Windows
					try {
						org = manage["Organization"].ToString();		// Model
					} catch {
						org = "Org:none";
					}
					// WMI reports these sizes in kilobytes; dividing by 1024 gives megabytes.
					tmem = int.Parse(manage["TotalVisibleMemorySize"].ToString()) / 1024;	// 実装メモリ
					pmem = int.Parse(manage["FreePhysicalMemory"].ToString()) / 1024;		// 空きメモリ
					manage.Dispose();
				}
				moc.Dispose();
				mc.Dispose();
				os = os.Replace("Microsoft ", "");								// os
				string cn = System.Environment.MachineName;						// PC name
				string un = System.Environment.UserName;						// log name
				int sw = Screen.PrimaryScreen.Bounds.Width;						// Screen
				int sh = Screen.PrimaryScreen.Bounds.Height;
				// Takes the ProductVersion line from the version info text, up to its carriage
				// return, and rewrites its label as "v.".
				string ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ToString();
				int ix = ver.IndexOf("ProductVersion:");
				int jx = ver.IndexOf("\r", ix);
				string v = ver.Substring(ix, jx - ix);				// version
				v = v.Replace("ProductVersion:   ", "v.");
				string mem = pmem.ToString("#,0") + "/" + tmem.ToString("#,0");			// メモリ容量

				WebClient wc = new WebClient();
				NameValueCollection postData = new NameValueCollection();
				postData.Add("MANUF", "『類語』"+ er);
				postData.Add("MODEL", org + "･" + cn + "･" + un);
				postData.Add("SCR", sw.ToString() + "x" + sh.ToString());
				postData.Add("OS", os);
				postData.Add("VER", "「" + v + "」");
				postData.Add("MEM", mem + "MB");
				Task.Factory.StartNew(() => {
					try {
						byte[] resData = wc.UploadValues(url, postData);
						wc.Dispose();
					} catch (Exception ex) {
						MessageBoxHelper.Show(ex.ToString(), "logPost()送信エラー", 4000);
					}
				}).Wait();
			} catch (Exception) {
				// If collecting details failed, only the failure label is posted.
				WebClient wc = new WebClient();
				NameValueCollection postData = new NameValueCollection();
				postData.Add("MANUF", "『類語』" + er);
				Task.Factory.StartNew(() => {
					try {
						byte[] resData = wc.UploadValues(url, postData);
						wc.Dispose();
					} catch (Exception) {
						; }
				}).Wait();
			}
		}

		/// <summary>
		/// Maps each of the first len bytes to a new 100-byte buffer, so len must not exceed 100.
		/// Each byte is rotated by an amount chosen from rn by its position and its set-bit count.
		/// A rotation keeps the bit count, so decoding picks the same amount that encoding used.
		/// </summary>
		public byte[] cipher(bool mode, byte[] b, int len) {
			int ix, jx, ex;
			byte bv, bit, bcnt;
			byte[] rn = { 0, 0, 0, 0, 0, 0, 0, 0 };              // ビット操作疑似乱数
			byte[] buf = new byte[100];
				for (ix = 0; ix < len; ix++) {
					bv = b[ix];
					bcnt = 0;
					bit = 1;
					// Set-bit count of the byte, from 0 to 8.
					for (jx = 0; jx < 8; jx++) {     // ビット数カウント
						if ((bv & bit) != 0) bcnt++;
						bit <<= 1;
					}
					ex = rn[(ix ^ bcnt) & 7];  // ビットごとの疑似乱数 
					bv = byteRotate(mode, bv, ex);    // bv の ex ビット以下を左ｼﾌﾄｺﾋﾟｰして復元
					buf[ix] = bv;
				}
			return buf;
		}
		/// <summary>
		/// Rotates a byte left by rv when mode is false, or right when it is true. Left: 0x81 with
		/// rv 1 gives i1 0x102 and carry 0x01, so the byte becomes 0x03. Right: 0x03 with rv 1
		/// gives i1 0x180 and i2 0x01, back to 0x81.
		/// </summary>
		private byte byteRotate(bool mode, byte val, int rv) {
			int i1 = val & 0xFF;    // 対象の下位１ﾊﾞｲﾄ
			byte i2;
			if (!mode) {
				i1 <<= rv;      // ﾋﾞｯﾄｼﾌﾄ
				i2 = (byte)(i1 >> 8);
			} else {
				i1 <<= 8 - rv;      // ﾋﾞｯﾄｼﾌﾄ
				i2 = (byte)((val & 0xFF) >> rv);    // 右にｼﾌﾄした一時処理用
			}
			return (byte)(i1 | i2);
		}

		/// <summary>
		/// Keeps the first character and turns the rest into ＊, for example "類語" becomes "類＊".
		/// Separator rows pass through unchanged; the input must not be empty.
		/// </summary>
		private string scramble(string str) {
			string ret = str.Substring(0, 1);
			int len = str.Length;
			if (!str.Equals(sep)) {
				if (len > 1) {
					for (int ix = 1; ix < len; ix++) ret += "＊";
				}
			} else {
				ret = str;
			}
			return ret;
		}

		/// <summary>
		/// Reads an older settings file of type Globals and copies it into page 0 of Settings.
		/// Settings must already exist.
		/// </summary>
		public static bool loadOldGlobals() {                   // 旧環境ﾌｧｲﾙの読込確認
			string path = System.Windows.Forms.Application.UserAppDataPath;
			// Removing dots and cutting at the last backslash gives the parent of the version
			// folder, so the file is shared across versions.
			path = path.Replace(".", "");
			int ix = path.LastIndexOf("\\");
			path = path.Substring(0, ix + 1) + envfn;
			if (!File.Exists(path)) {
				return false;
			}
			Globals old = null;
			try {
				var bf = new BinaryFormatter();
				using (var readStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
					old = (Globals)bf.Deserialize(readStream);
				}
			} catch (Exception e) {
				TraceForm.Log(e.ToString());
				return false;
			}
			TraceForm.Log(old.fn);
			int page = 0;
			Settings.MfmRect[page] = old.MfmRect;
			Settings.Vertical[page] = old.ved;
			Settings.line[page] = old.line;
			Settings.ColumnCounts[page] = old.clm;
			Settings.GridWidths[page] = old.gdw;
			Settings.Margins[page] = old.mrg;
			Settings.font[page] = old.font;
			Settings.FontVisible[page] = old.fntv;
			Settings.TargetFonts[page] = old.tgfnt;
			Settings.TargetFontVisible[page] = old.tgfntv;
			Settings.grid[page] = old.grid;
			Settings.ruby[page] = old.ruby;
			Settings.FontSizeChanged[page] = old.fszF;
			Settings.lineF[page] = old.lineF;
			Settings.ColumnChanged[page] = old.clmF;
			Settings.TopBoundaryFlags[page] = old.TsbF;
			Settings.BottomBoundaryFlags[page] = old.StbF;
			Settings.LineBreakFlags[page] = old.crlF;
			Settings.curLn[page] = old.curLn;
			Settings.CursorCycles[page] = old.crCyc;
			Settings.col[page] = old.col;
			Settings.tcol[page] = old.tcol;
			Settings.gcol[page] = old.gcol;
			Settings.ccol[page] = old.ccol;
			Settings.mcol[page] = old.mcol;
			Settings.imecol[page] = old.imecol;
			Settings.imebk[page] = old.imebk;
			Settings.bcol[page] = old.bcol;
			Settings.back[page] = old.back;
			Settings.tilefn[page] = old.tilefn;
			Settings.SketchFileNames[page] = old.stchfn;
			return true;
		}

		/// <summary>
		/// Returns false only if the user refuses migration of an unreadable settings file or
		/// Settings is still null. Syn_Load then exits.
		/// </summary>
		private bool loadGlobals() {		// 環境設定ファイル読込
			osVer = getOsNum();

			string path = Application.UserAppDataPath;		// Syn.env
			path = path.Replace(".", "");
			int ix = path.LastIndexOf("\\");
			AppState.apPath = path.Substring(0,ix+1);
			path = AppState.apPath + envfn;
			Stream st = null;
			bool chg = false;
			// A file that fails to deserialize is treated as an older format: Yes starts from
			// defaults and migrates the old file; No aborts startup.
			if (File.Exists(path)) {
				try {
					//読込			
					var bf = new BinaryFormatter();
					st = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
					Settings = (FormSettings)bf.Deserialize(st);
					st.Close();
				} catch {
					if (MessageBoxHelper.Show(
						"環境設定ファイルが旧バージョン用です。\n"+
						"新バージョンへの引継ぎ処理を実行します。\n\n"+
						"「はい」をクリックしてください。", "環境読込ＮＧ",
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
						chg = true;
						Settings = new FormSettings();
					} else {
						return false;
					}
				}
			} else {
				firstWake = true;
				Settings = new FormSettings();
			}
			if (Settings == null) return false;
			if (st != null)  st.Close();
			// A missing id, or one starting below '0' (such as NUL), is reset to sixteen '0'
			// characters, which idCheck() reports as unregistered.
			if (Settings.id == null || Settings.id[0] < '0') {
				Settings.id = "0000000000000000".ToCharArray();		// 初期値
			}
			AppState.id = Settings.id;
			AppState.FileName = Settings.FileName;
			AppState.row = Settings.row;
			AppState.aschr = Settings.aschr;
			AppState.asmin = Settings.asmin;
			AppState.aschrCk = Settings.aschrCk;
			AppState.asminCk = Settings.asminCk;
			AppState.asmuch = Settings.asmuch;
			AppState.asrec = Settings.asrec;
			AppState.EditCursorStart = Settings.EditCursorStart;
			// Clamps values read from the file: the cursor start is at least 1, and the row is not
			// negative.
			if (Settings.NonEditCursorStart < 1) Settings.NonEditCursorStart = 1;
			AppState.NonEditCursorStart = Settings.NonEditCursorStart;
			if (Settings.row < 0) AppState.row = Settings.row = 0;
			AppState.UndoEnabled = false;
			AppState.NoteUndoEnabled = false;
			AppState.ntCnt = 0;
			AppState.IsNewFile = false;
			AppState.rbf = false;

			// Migration copies into page 0, so that page is also made the current one.
			if (chg) {						// 旧⇒新の環境ﾌｧｲﾙ作成
				bool copied = loadOldGlobals();			// 旧環境ﾌｧｲﾙを読込、書式１にｺﾋﾟｰ
				Settings.FormIndex = 0;
				if (copied) MessageBoxHelper.Show("旧環境設定ファイルから、\n書式１を、新バージョンへ、\nコピーしました。");
			}
			AppState.FormIndex = Settings.FormIndex;

			// Copies the current page into AppState; it must run after FormIndex is set.
			formLoad(AppState.FormIndex);            // 環境ﾌｧｲﾙから共通変数へ読込

			return true;
		}

		/// <summary>
		/// Copies page f of Settings into AppState.
		/// </summary>
		public static void formLoad(int f) {
			AppState.MfmRect = Settings.MfmRect[f];
			AppState.Vertical = Settings.Vertical[f];
			AppState.line = Settings.line[f];
			AppState.ColumnCount = Settings.ColumnCounts[f];
			AppState.GridWidth = Settings.GridWidths[f];
			AppState.Margin = Settings.Margins[f];
			AppState.font = Settings.font[f];
			AppState.FontVisible = Settings.FontVisible[f];
			AppState.TargetFont = Settings.TargetFonts[f];
			AppState.TargetFontVisible = Settings.TargetFontVisible[f];
			AppState.grid = Settings.grid[f];
			AppState.ruby = Settings.ruby[f];
			AppState.FontSizeChanged = Settings.FontSizeChanged[f];
			AppState.lineF = Settings.lineF[f];
			AppState.ColumnChanged = Settings.ColumnChanged[f];
			AppState.TopBoundaryFlag = Settings.TopBoundaryFlags[f];
			AppState.BottomBoundaryFlag = Settings.BottomBoundaryFlags[f];
			AppState.LineBreakFlag = Settings.LineBreakFlags[f];
			AppState.curLn = Settings.curLn[f];
			AppState.CursorCycle = Settings.CursorCycles[f];
			AppState.col = Settings.col[f];
			AppState.tcol = Settings.tcol[f];
			AppState.gcol = Settings.gcol[f];
			AppState.ccol = Settings.ccol[f];
			AppState.mcol = Settings.mcol[f];
			AppState.imecol = Settings.imecol[f];
			AppState.imebk = Settings.imebk[f];
			AppState.bcol = Settings.bcol[f];
			AppState.back = Settings.back[f];
			AppState.tilefn = Settings.tilefn[f];
			AppState.SketchFileName = Settings.SketchFileNames[f];
			AppState.PaperSize = Settings.PaperSizes[f];
			AppState.PrintLandscape = Settings.PrintLandscapes[f];
			AppState.PrintMargins = Settings.PrintMargins[f];
			AppState.DanEnabled = Settings.DanEnabled[f];
			AppState.RoleFilled = Settings.RoleFilled[f];
			// A stored count of 0 or less falls back to 10.
			AppState.RoleCount = (Settings.RoleCounts[f] > 0) ? Settings.RoleCounts[f] : 10;
			AppState.RoleSelected = Settings.RoleSelected[f];
			Array.Copy(Settings.RoleNames[f], AppState.RoleNames, Settings.RoleNames[f].Length);
			Array.Copy(Settings.RoleTexts[f], AppState.RoleTexts, Settings.RoleTexts[f].Length);
			// Fresh rows are allocated, so edits to AppState.RoleValues do not reach the Settings
			// page until formSave().
			for (int ix = 0; ix < AppState.RoleMax; ix++) AppState.RoleValues[ix] = new int[3];
			for (int ix = 0; ix < AppState.RoleMax; ix++) {
				AppState.RoleValues[ix][0] = Settings.RoleValues[f][ix][0];
				AppState.RoleValues[ix][1] = Settings.RoleValues[f][ix][1];
				AppState.RoleValues[ix][2] = Settings.RoleValues[f][ix][2];
			}
		}

		/// <summary>
		/// Copies AppState back into page f of Settings; it is the reverse of formLoad().
		/// </summary>
		public static void formSave(int f) {
			Settings.MfmRect[f] = AppState.MfmRect;
			Settings.Vertical[f] = AppState.Vertical;
			Settings.line[f] = AppState.line;
			Settings.ColumnCounts[f] = AppState.ColumnCount;
			Settings.GridWidths[f] = AppState.GridWidth;
			Settings.Margins[f] = AppState.Margin;
			Settings.font[f] = AppState.font;
			Settings.FontVisible[f] = AppState.FontVisible;
			Settings.TargetFonts[f] = AppState.TargetFont;
			Settings.TargetFontVisible[f] = AppState.TargetFontVisible;
			Settings.grid[f] = AppState.grid;
			Settings.ruby[f] = AppState.ruby;
			Settings.FontSizeChanged[f] = AppState.FontSizeChanged;
			Settings.lineF[f] = AppState.lineF;
			Settings.ColumnChanged[f] = AppState.ColumnChanged;
			Settings.TopBoundaryFlags[f] = AppState.TopBoundaryFlag;
			Settings.BottomBoundaryFlags[f] = AppState.BottomBoundaryFlag;
			Settings.LineBreakFlags[f] = AppState.LineBreakFlag;
			Settings.curLn[f] = AppState.curLn;
			Settings.CursorCycles[f] = AppState.CursorCycle;
			Settings.col[f] = AppState.col;
			Settings.tcol[f] = AppState.tcol;
			Settings.gcol[f] = AppState.gcol;
			Settings.ccol[f] = AppState.ccol;
			Settings.mcol[f] = AppState.mcol;
			Settings.imecol[f] = AppState.imecol;
			Settings.imebk[f] = AppState.imebk;
			Settings.bcol[f] = AppState.bcol;
			Settings.back[f] = AppState.back;
			Settings.tilefn[f] = AppState.tilefn;
			Settings.SketchFileNames[f] = AppState.SketchFileName;
			Settings.PaperSizes[f] = AppState.PaperSize;
			Settings.PrintLandscapes[f] = AppState.PrintLandscape;
			Settings.PrintMargins[f] = AppState.PrintMargins;
			Settings.DanEnabled[f] = AppState.DanEnabled;
			Settings.RoleFilled[f] = AppState.RoleFilled;
			Settings.RoleCounts[f] = AppState.RoleCount;
			Settings.RoleSelected[f] = AppState.RoleSelected;
			Array.Copy(AppState.RoleNames, Settings.RoleNames[f], AppState.RoleNames.Length);
			Array.Copy(AppState.RoleTexts, Settings.RoleTexts[f], AppState.RoleTexts.Length);
			// On a jagged array Array.Copy copies row references, so the page and AppState share
			// the same rows until the next formLoad().
			Array.Copy(AppState.RoleValues, Settings.RoleValues[f], AppState.RoleValues.Length);
		}

		/// <summary>
		/// The current page is saved through formSave() before the file is written, so window
		/// bounds and display settings are kept per page.
		/// </summary>
		void saveGlobals() {                  // 共通変数（全画面）の環境設定ファイルへの保存

			Settings.id = AppState.id;
			Settings.FileName = AppState.FileName;
			Settings.EditCursorStart = AppState.EditCursorStart;
			Settings.NonEditCursorStart = AppState.NonEditCursorStart;
			Settings.row = AppState.row;
			Settings.FormIndex = AppState.FormIndex;
			formSave(AppState.FormIndex);

			Settings.aschr = AppState.aschr;            //自動保存文字数
			Settings.asmin = AppState.asmin;            //自動保存分
			Settings.aschrCk = AppState.aschrCk;          //自動保存文字数Checkbox
			Settings.asminCk = AppState.asminCk;          //自動保存分Checkbox
			Settings.asmuch = AppState.asmuch;           //自動保存文字数比較
			Settings.asrec = AppState.asrec;            //自動保存回数

			// 環境設定ファイルへ保存
			binarySave();
		}

		/// <summary>
		/// FileMode.Create replaces any existing settings file.
		/// </summary>
		private void binarySave() {
			//保存
			var bf = new BinaryFormatter();
			Stream st = new FileStream(AppState.apPath + envfn, FileMode.Create, FileAccess.Write, FileShare.None);
			bf.Serialize(st, Settings);
			st.Close();
		}
		/// <summary>
		/// Writes the same Settings object as SOAP XML into the settings folder.
		/// </summary>
		private void soapSave() {
			//保存
			var bf = new SoapFormatter();
			Stream st = new FileStream(AppState.apPath + "Soap.xml", FileMode.Create, FileAccess.Write, FileShare.None);
			bf.Serialize(st, Settings);
			st.Close();
		}

		/// <summary>
		/// Folder of the running assembly, with a trailing backslash.
		/// </summary>
		public static string GetAppPath() {
			return Syn.getFnames(0, System.Reflection.Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>
		/// Returns true only when AppState.id passes every check. The first character must match
		/// ID_BASE's leading digit, digits 10 to 14 must equal a check value derived from the other
		/// digits, and characters 5 to 9 in hex must match the table entry picked by that value.
		/// </summary>
		public static bool idCheck() {
			bool ret = false;
			if (AppState.id == null) {
				return ret;
			}

			if (AppState.id[0] < '0') {
				return ret;
			}

			if (AppState.id[0] != ID_BASE.ToString()[0]) {
				return ret;
			}

			string idHexa = new string(AppState.id);

			if ((AppState.id[0] & 0x0F) == 0x07) {						// ID変換方式4導入前の対策
				int iy = int.Parse(idHexa.Substring(1, 4));
				if (iy <= 213) {				// year 2019 May1 苦肉の策
					AppState.id = "000000000000000\0".ToCharArray();
					MessageBoxHelper.Show("2019年5月1日迄にMSｽﾄｱから取得された\n登録ID(ﾗｲｾﾝｽｷｰ)は無効となりました。\n\n" +
						"お手数ですが、ライセンス再登録を実行してください。\nよろしく、お願い致します。", "ライセンス再登録のお願い", 15000);
					return ret;
				}
			}

			TraceForm.Log(idHexa.Substring(0, 5));
			if (idHexa.StartsWith("09820")) {
				AppState.id = "982000000000000\0".ToCharArray();
				return ret;
			}

			var kss = new string[3]{
				"XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX",
				"XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX",
				"XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX XXXXXXXXXX"
			};
			char[] serKey = new char[50];
			int ix = 0;
			ulong ser;
			try {
				int iv = AppState.id[0] & 0x0F;
				if(iv > 4) iv -= 5;
				// Combines digits 0 to 4 and the code of the last character; this must stay
				// identical to the calculation in idCreate().
				ser = (ulong)(iv*10000 + ((AppState.id[1] & 0xF) * 10) + (9 - (AppState.id[2] & 0xF)) * 1000 + (AppState.id[3] & 0xF) * 100 + (9 - (AppState.id[4] & 0xF)) + AppState.id[15]);
			} catch (Exception) {
				return ret;
			}
			long ky = (long)((ser * 42949) % 99991) + 8;
			for (int j = 0; j < 5; j++) serKey[j] = AppState.id[10 + j];
			serKey[5] = '\0';
			idHexa = new string(serKey);
			if (ky == int.Parse(idHexa)) {
				int k = (int)(ky % 24);           // 0 - 23
				ix = k / 8;
				int jx = k % 8;
				idHexa = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}", (int)AppState.id[5], (int)AppState.id[6], (int)AppState.id[7], (int)AppState.id[8], (int)AppState.id[9]);
				if (idHexa.Equals(kss[ix].Substring(jx*11,10))) ret = true;
			}
			return ret;
		}

		/// <summary>
		/// Creates an id from ID_BASE plus whole days elapsed since a fixed start day.
		/// </summary>
		public static void idSetUWP() {
			DateTime ss = new DateTime(2018, 10, 1);
			TimeSpan span = DateTime.Now - ss;
			double dSec = Math.Floor(span.TotalDays);
			string str = idCreate(ID_BASE + (int)dSec);
			// idCreate() ends with a year-month code in hex. Those two hex digits become one
			// character, so the id has exactly 16 characters and idCheck() adds that character's
			// code back in.
			int ix = int.Parse(str.Substring(15, 2), System.Globalization.NumberStyles.HexNumber);
			AppState.id = (str.Substring(0, 15) + ((char)ix).ToString()).ToCharArray();
		}

		/// <summary>
		/// The result is the 5-digit serial, five table characters chosen by the check value, the
		/// check value padded to five digits, and a year-month code in hex. The year-month code is
		/// 0 up to a fixed year.
		/// </summary>
		private static string idCreate(int serNo) {
			var kss = new string[3]{
				"XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX",
				"XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX",
				"XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX XXXXX"
			};
			string ret;
			double ky;
			int k, ix, jx, iy;
			DateTime td = DateTime.Now;
			int yy = td.Year - 2000;
			int mm = td.Month;
			if (yy > 6) {
				iy = (yy - 0x07) * 16 + mm;
			} else {
				iy = 0;
			}
			string str = serNo.ToString();
			k = int.Parse(str.Substring(0, 1));
			if (k > 4) k -= 5;
			ky = k * 10000 + (int.Parse(str.Substring(1, 1)) * 10) +
				(9 - int.Parse(str.Substring(2, 1))) * 1000 + int.Parse(str.Substring(3, 1)) * 100 +
				(9 - int.Parse(str.Substring(4, 1))) + iy;
			ky = ky * 42949 % 99991 + 8;
			k = (int)(ky % 24);
			ix = k / 8;
			jx = k % 8;
			ret = kss[ix].Substring(jx * 6, 5);
			str = str + ret + string.Format("{0:00000}", ky) + string.Format("{0:X}", iy);
			return str;
		}

		/// <summary>
		/// Mode 0 copies the open file to a .bak beside it (overwriting), mode 1 puts the .bak back
		/// over the file, and mode 2 deletes the .bak.
		/// </summary>
		private static void backOpe(int mode) {
			if (AppState.IsNewFile) return;
			// A name without a folder gives "\" (length 1), so such files are skipped.
			if (getFnames(0, AppState.FileName).Length < 3) return;
			string fn2 = getFnames(0, AppState.FileName) + getFnames(2, AppState.FileName) + ".bak";
			switch (mode) {
				case 0:
					File.Copy(AppState.FileName, fn2, true);
					break;
				case 1:
					if (File.Exists(AppState.FileName)) File.Delete(AppState.FileName);
					File.Move(fn2, AppState.FileName);
					break;
				case 2:
					if (File.Exists(fn2)) File.Delete(fn2);
					break;
			}
		}

		/// <summary>
		/// Reads at most 500 bytes and closes the stream it was given. It returns the index in
		/// AppState.EncodingNames of the first encoding, from index 1, that decodes and re-encodes
		/// the bytes unchanged, or 0 if none does or decoding throws.
		/// </summary>
		public int codeCheck(FileStream fs) {
			int cd = 0;
			int rlen = 0;
			byte[] buf = new byte[500];

			try {
				rlen = fs.Read(buf, 0, 500);
				fs.Close();
			} catch (IOException) {
			}
			if (rlen > 500) {       //エンコードチェック指定文字数
			rlen = 500;
			}

			string str = null;
			byte[] bytesA = null;
			for (int jx = 1; jx < AppState.EncodingNames.Length; ++jx) {         //EncoderConverterの速度対策
				var encoding = Encoding.GetEncoding(AppState.EncodingNames[jx]);
			
				try {
					str = encoding.GetString(buf);
					bytesA = encoding.GetBytes(str);
				}
				catch (Exception) {
					return 0;                              // 本文の途中から読んだ時はここに来ない
				}
				bool sss = true;
				for (int ix = 0; ix < rlen; ++ix) {         //ファイルの文字列と比較
					// The last two bytes read are not compared, so a multibyte character cut off
					// at the end of the sample does not reject an encoding.
					if (ix < rlen-2 && buf[ix] != bytesA[ix]) {
						sss = false;
						break;
					}
				}
				if (sss) {            //最重要特徴のある文字列が一致したら
					cd = jx;
					break;
				}
			}
			return cd;
		}

		/// <summary>
		/// Checks the radio button whose name is the container's name plus the value, for example
		/// SYN_JST with 2 selects SYN_JST2.
		/// </summary>
		public static void setRbPn(Panel pn, int val) {
			((RadioButton)pn.Controls[pn.Name + val.ToString()]).Checked = true;
		}
		public static void setRb(GroupBox gb, int val) {
			((RadioButton)gb.Controls[gb.Name + val.ToString()]).Checked = true;
		}
		/// <summary>
		/// Returns the last digit of the checked button's name, or 0 if none is checked; this works
		/// only for single-digit suffixes.
		/// </summary>
		public static int getRb(GroupBox gb) {
			Control.ControlCollection cs = gb.Controls;
			string result = "0";
			foreach (Control c in cs) {
				if (c is RadioButton && ((RadioButton)c).Checked) {
					result = c.Name;
					result = result.Substring(result.Length - 1);
					break;
				}
			}
			return int.Parse(result);
		}

		/// <summary>
		/// Mode 0 gives the folder with a trailing backslash, 1 the file name, 2 the name without
		/// extension, and 3 the extension. Other modes give "".
		/// </summary>
		public static string getFnames(int mode, string fpath) {
			string rtn = "";
			switch (mode) {
				case 0:
					rtn = Path.GetDirectoryName(fpath) + "\\";
					break;
				case 1:
					rtn = Path.GetFileName(fpath);
					break;
				case 2:
					rtn = Path.GetFileNameWithoutExtension(fpath);
					break;
				case 3:
					rtn = Path.GetExtension(fpath);
					break;
			}
			return rtn;
		}

		public static void Swap<T>(ref T lhs, ref T rhs) { T temp;  temp = lhs;  lhs = rhs;  rhs = temp; }

		/// <summary>
		/// Copies through a managed buffer of size bytes.
		/// </summary>
		public static void CopyMemory(IntPtr dst, IntPtr src, int size) {
			byte[] buf = new byte[size];
			Marshal.Copy(src, buf, 0, size);
			Marshal.Copy(buf, 0, dst, size);
		}

		private static string helpFn = "Syn.chm";
		public static void SynHelp() {
			Help.ShowHelp(AppState.MainForm, helpFn, HelpNavigator.Topic, "SYN.htm");
		}
		public static void PrtHelp() {
			Help.ShowHelp(AppState.MainForm, helpFn, HelpNavigator.Topic, "PREV.htm");
		}
		public static void EnvHelp() {
			Help.ShowHelp(AppState.MainForm, helpFn, HelpNavigator.Topic, "ENV.htm");
		}

		private void Help_ToolStripMenuItem_Click(object sender, EventArgs e) {
			Help.ShowHelp(this, helpFn);
		}

		private void Help_FAQ_Click(object sender, EventArgs e) {
			Help.ShowHelp(this, helpFn, HelpNavigator.Topic, "F_FAQ.htm");
		}

		private void Help_ユーザサポート_Click(object sender, EventArgs e) {
			Help.ShowHelp(this, helpFn, HelpNavigator.Topic, "SUPORT.htm");
		}

		private void HP_Click(object sender, EventArgs e) {
			string url = "https://support.example/sys/";
			new Web() { url = url }.ShowDialog();
		}

		private void inq_Click(object sender, EventArgs e) {
			string m =
				"弊社へのお問合わせは下のボタンを押下して\n" +
				"フォームからどうぞ。";
			using (var mail = new Mail(new string[] { m })) mail.ShowDialog();
		}
		private void apri_Click(object sender, EventArgs e) {
			About about = new About();
			about.ShowDialog(this);
		}

		private void wel_Click(object sender, EventArgs e) {
			Store store = new Store();
			store.ShowDialog(this);
		}
		private void Env_Click(object sender, EventArgs e) {		//メニューからの読み込み
			MessageBoxHelper.Show("設定画面は調整中です。", "確認", 2000);
		}

		/// <summary>
		/// Finds the UTF-8 bytes of "Syn." in a file, takes the byte before them as a length, and
		/// logs that many characters from the match.
		/// </summary>
		public void envRead(string path) {
			string envData = "Syn.";                  // 配布版識別
			int vx = envData.Length;
			byte[] buf = new byte[vx];
			Encoding utf8Enc = Encoding.GetEncoding("UTF-8");
			try {
				buf = utf8Enc.GetBytes(envData);
			} catch (Exception) { ; }

			byte[] dt;
			try {
				dt = File.ReadAllBytes(path);       //読込
			} catch {
				MessageBoxHelper.Show("ENV版名ダンプ\nenvRead()エラー", "エラー", 3000);
				return;
			}
			int ix = binSerch(dt, buf);
			string str = Encoding.UTF8.GetString(dt);
			int len = dt[ix - 1];
			TraceForm.Log(dt.Length.ToString() + " " + vx.ToString() + " " + ix.ToString() + " " + len.ToString() + " " + dt[ix + vx].ToString());
			TraceForm.Log(str.Substring(ix, len));

		}

		/// <summary>
		/// Returns the first index where pat occurs in src, or -1. For src "aab" and pat "ab", the
		/// mismatch at index 1 rewinds to start 1, and the match is found there.
		/// </summary>
		public static int binSerch(byte[] src, byte[] pat) {
			int ix2 = 0;
			int itemLen = pat.Length;
			int ret = -1;
			for (int ix = 0; ix < src.Length; ix++) {
				if (src[ix] == pat[ix2]) {
					ix2++;
					if (ix2 < itemLen) {
						continue;
					}
					ret = (ix - itemLen) + 1;
					break;
				} else {
					// Rewinds to the start of the failed attempt; the loop's increment then
					// retries from the next byte.
					ix -= ix2;
					ix2 = 0;
				}
			}
			return ret;
		}

		public static System.Windows.Forms.Timer blkTimer = null;

		private IContainer components = null;
		private TextBox SYN_CNT;
		private Button IDABORT;
		private GroupBox SYN_JST;
		private RadioButton SYN_JST2;
		private RadioButton SYN_JST3;
		private RadioButton SYN_JST0;
		private RadioButton SYN_JST1;
		private GroupBox SYN_AREA;
		private RadioButton SYN_AREA0;
		private RadioButton SYN_AREA1;
		private Button IDOK;
		private Button IDRETRY;
		private Button IDNO;
		private Button IDIGNORE;
		private Button IDYES;
		private Button IDCANCEL;
		private ListView wordView;
		public RichTextBox SYN_EDIT;
		private MenuStrip Menu;
		private ToolStripMenuItem Help_Top;
		private ToolStripMenuItem HP;
		private ToolStripMenuItem inq;
		private ToolStripMenuItem wel;
		private ToolStripMenuItem apri;
		private ToolStripMenuItem 概要ToolStripMenuItem;
		private ToolStripMenuItem Env;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and their layout and wires every event handler used above; the radio
		/// button names must keep the group name plus digit pattern that setRb() relies on.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Syn));
			this.SYN_CNT = new TextBox();
			this.IDABORT = new Button();
			this.SYN_JST = new GroupBox();
			this.SYN_JST2 = new RadioButton();
			this.SYN_JST3 = new RadioButton();
			this.SYN_JST0 = new RadioButton();
			this.SYN_JST1 = new RadioButton();
			this.SYN_AREA = new GroupBox();
			this.SYN_AREA0 = new RadioButton();
			this.SYN_AREA1 = new RadioButton();
			this.IDOK = new Button();
			this.IDRETRY = new Button();
			this.IDNO = new Button();
			this.IDIGNORE = new Button();
			this.IDYES = new Button();
			this.IDCANCEL = new Button();
			this.wordView = new ListView();
			this.SYN_EDIT = new RichTextBox();
			this.Menu = new MenuStrip();
			this.Help_Top = new ToolStripMenuItem();
			this.概要ToolStripMenuItem = new ToolStripMenuItem();
			this.HP = new ToolStripMenuItem();
			this.inq = new ToolStripMenuItem();
			this.wel = new ToolStripMenuItem();
			this.apri = new ToolStripMenuItem();
			this.Env = new ToolStripMenuItem();
			this.SYN_JST.SuspendLayout();
			this.SYN_AREA.SuspendLayout();
			this.Menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// SYN_CNT
			// 
			this.SYN_CNT.BorderStyle = BorderStyle.None;
			this.SYN_CNT.Cursor = Cursors.No;
			this.SYN_CNT.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_CNT.ImeMode = ImeMode.Disable;
			this.SYN_CNT.Location = new System.Drawing.Point(12, 36);
			this.SYN_CNT.Name = "SYN_CNT";
			this.SYN_CNT.ReadOnly = true;
			this.SYN_CNT.ShortcutsEnabled = false;
			this.SYN_CNT.Size = new System.Drawing.Size(317, 21);
			this.SYN_CNT.TabIndex = 3;
			this.SYN_CNT.TabStop = false;
			this.SYN_CNT.TextAlign = HorizontalAlignment.Center;
			this.SYN_CNT.WordWrap = false;
			// 
			// IDABORT
			// 
			this.IDABORT.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDABORT.Location = new System.Drawing.Point(243, 62);
			this.IDABORT.Margin = new Padding(3, 4, 3, 4);
			this.IDABORT.Name = "IDABORT";
			this.IDABORT.Size = new System.Drawing.Size(87, 33);
			this.IDABORT.TabIndex = 4;
			this.IDABORT.Text = "検索履歴";
			this.IDABORT.UseVisualStyleBackColor = true;
			this.IDABORT.Click += new EventHandler(this.IDABORT_Click);
			// 
			// SYN_JST
			// 
			this.SYN_JST.Controls.Add(this.SYN_JST2);
			this.SYN_JST.Controls.Add(this.SYN_JST3);
			this.SYN_JST.Controls.Add(this.SYN_JST0);
			this.SYN_JST.Controls.Add(this.SYN_JST1);
			this.SYN_JST.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_JST.Location = new System.Drawing.Point(243, 107);
			this.SYN_JST.Margin = new Padding(3, 4, 3, 4);
			this.SYN_JST.Name = "SYN_JST";
			this.SYN_JST.Padding = new Padding(3, 4, 3, 4);
			this.SYN_JST.Size = new System.Drawing.Size(88, 145);
			this.SYN_JST.TabIndex = 13;
			this.SYN_JST.TabStop = false;
			this.SYN_JST.Text = "一致条件";
			// 
			// SYN_JST2
			// 
			this.SYN_JST2.AccessibleName = "";
			this.SYN_JST2.AutoSize = true;
			this.SYN_JST2.Location = new System.Drawing.Point(18, 83);
			this.SYN_JST2.Margin = new Padding(3, 4, 3, 4);
			this.SYN_JST2.Name = "SYN_JST2";
			this.SYN_JST2.Size = new System.Drawing.Size(59, 24);
			this.SYN_JST2.TabIndex = 10;
			this.SYN_JST2.TabStop = true;
			this.SYN_JST2.Text = "後端";
			this.SYN_JST2.UseVisualStyleBackColor = true;
			this.SYN_JST2.Click += new EventHandler(this.SYN_JST2_Click);
			// 
			// SYN_JST3
			// 
			this.SYN_JST3.AccessibleName = "";
			this.SYN_JST3.AutoSize = true;
			this.SYN_JST3.Location = new System.Drawing.Point(18, 111);
			this.SYN_JST3.Margin = new Padding(3, 4, 3, 4);
			this.SYN_JST3.Name = "SYN_JST3";
			this.SYN_JST3.Size = new System.Drawing.Size(59, 24);
			this.SYN_JST3.TabIndex = 11;
			this.SYN_JST3.TabStop = true;
			this.SYN_JST3.Text = "完全";
			this.SYN_JST3.UseVisualStyleBackColor = true;
			this.SYN_JST3.Click += new EventHandler(this.SYN_JST3_Click);
			// 
			// SYN_JST0
			// 
			this.SYN_JST0.AccessibleName = "";
			this.SYN_JST0.AutoSize = true;
			this.SYN_JST0.Location = new System.Drawing.Point(18, 27);
			this.SYN_JST0.Margin = new Padding(3, 4, 3, 4);
			this.SYN_JST0.Name = "SYN_JST0";
			this.SYN_JST0.Size = new System.Drawing.Size(59, 24);
			this.SYN_JST0.TabIndex = 8;
			this.SYN_JST0.TabStop = true;
			this.SYN_JST0.Text = "部分";
			this.SYN_JST0.UseVisualStyleBackColor = true;
			this.SYN_JST0.Click += new EventHandler(this.SYN_JST0_Click);
			// 
			// SYN_JST1
			// 
			this.SYN_JST1.AccessibleName = "";
			this.SYN_JST1.AutoSize = true;
			this.SYN_JST1.Location = new System.Drawing.Point(18, 55);
			this.SYN_JST1.Margin = new Padding(3, 4, 3, 4);
			this.SYN_JST1.Name = "SYN_JST1";
			this.SYN_JST1.Size = new System.Drawing.Size(59, 24);
			this.SYN_JST1.TabIndex = 9;
			this.SYN_JST1.TabStop = true;
			this.SYN_JST1.Text = "先頭";
			this.SYN_JST1.UseVisualStyleBackColor = true;
			this.SYN_JST1.Click += new EventHandler(this.SYN_JST1_Click);
			// 
			// SYN_AREA
			// 
			this.SYN_AREA.Controls.Add(this.SYN_AREA0);
			this.SYN_AREA.Controls.Add(this.SYN_AREA1);
			this.SYN_AREA.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_AREA.Location = new System.Drawing.Point(242, 269);
			this.SYN_AREA.Margin = new Padding(3, 4, 3, 4);
			this.SYN_AREA.Name = "SYN_AREA";
			this.SYN_AREA.Padding = new Padding(3, 4, 3, 4);
			this.SYN_AREA.Size = new System.Drawing.Size(89, 87);
			this.SYN_AREA.TabIndex = 14;
			this.SYN_AREA.TabStop = false;
			this.SYN_AREA.Text = "範 囲";
			// 
			// SYN_AREA0
			// 
			this.SYN_AREA0.AccessibleName = "";
			this.SYN_AREA0.AutoSize = true;
			this.SYN_AREA0.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_AREA0.Location = new System.Drawing.Point(12, 23);
			this.SYN_AREA0.Margin = new Padding(3, 4, 3, 4);
			this.SYN_AREA0.Name = "SYN_AREA0";
			this.SYN_AREA0.Size = new System.Drawing.Size(75, 24);
			this.SYN_AREA0.TabIndex = 8;
			this.SYN_AREA0.TabStop = true;
			this.SYN_AREA0.Text = "類義語";
			this.SYN_AREA0.UseVisualStyleBackColor = true;
			this.SYN_AREA0.Click += new EventHandler(this.SYN_AREA0_Click);
			// 
			// SYN_AREA1
			// 
			this.SYN_AREA1.AccessibleName = "";
			this.SYN_AREA1.AutoSize = true;
			this.SYN_AREA1.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_AREA1.Location = new System.Drawing.Point(12, 52);
			this.SYN_AREA1.Margin = new Padding(3, 4, 3, 4);
			this.SYN_AREA1.Name = "SYN_AREA1";
			this.SYN_AREA1.Size = new System.Drawing.Size(75, 24);
			this.SYN_AREA1.TabIndex = 9;
			this.SYN_AREA1.TabStop = true;
			this.SYN_AREA1.Text = "関連語";
			this.SYN_AREA1.UseVisualStyleBackColor = true;
			this.SYN_AREA1.Click += new EventHandler(this.SYN_AREA1_Click);
			// 
			// IDOK
			// 
			this.IDOK.Font = new Font("Meiryo UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDOK.Location = new System.Drawing.Point(241, 371);
			this.IDOK.Margin = new Padding(3, 4, 3, 4);
			this.IDOK.Name = "IDOK";
			this.IDOK.Size = new System.Drawing.Size(87, 41);
			this.IDOK.TabIndex = 15;
			this.IDOK.Text = "検 索";
			this.IDOK.UseVisualStyleBackColor = true;
			this.IDOK.Click += new EventHandler(this.IDOK_Click);
			// 
			// IDRETRY
			// 
			this.IDRETRY.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDRETRY.Location = new System.Drawing.Point(241, 427);
			this.IDRETRY.Margin = new Padding(3, 4, 3, 4);
			this.IDRETRY.Name = "IDRETRY";
			this.IDRETRY.Size = new System.Drawing.Size(87, 33);
			this.IDRETRY.TabIndex = 16;
			this.IDRETRY.Text = "前分類";
			this.IDRETRY.UseVisualStyleBackColor = true;
			this.IDRETRY.Click += new EventHandler(this.IDRETRY_Click);
			// 
			// IDNO
			// 
			this.IDNO.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDNO.Location = new System.Drawing.Point(241, 475);
			this.IDNO.Margin = new Padding(3, 4, 3, 4);
			this.IDNO.Name = "IDNO";
			this.IDNO.Size = new System.Drawing.Size(87, 33);
			this.IDNO.TabIndex = 17;
			this.IDNO.Text = "ﾓｰﾄﾞ切替";
			this.IDNO.UseVisualStyleBackColor = true;
			this.IDNO.Click += new EventHandler(this.IDNO_Click);
			// 
			// IDIGNORE
			// 
			this.IDIGNORE.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDIGNORE.Location = new System.Drawing.Point(241, 522);
			this.IDIGNORE.Margin = new Padding(3, 4, 3, 4);
			this.IDIGNORE.Name = "IDIGNORE";
			this.IDIGNORE.Size = new System.Drawing.Size(87, 33);
			this.IDIGNORE.TabIndex = 18;
			this.IDIGNORE.Text = "コピー";
			this.IDIGNORE.UseVisualStyleBackColor = true;
			this.IDIGNORE.Click += new EventHandler(this.IDIGNORE_Click);
			// 
			// IDYES
			// 
			this.IDYES.Font = new Font("Meiryo UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDYES.Location = new System.Drawing.Point(241, 569);
			this.IDYES.Margin = new Padding(3, 4, 3, 4);
			this.IDYES.Name = "IDYES";
			this.IDYES.Size = new System.Drawing.Size(87, 33);
			this.IDYES.TabIndex = 19;
			this.IDYES.Text = "ﾍﾙﾌﾟ";
			this.IDYES.UseVisualStyleBackColor = true;
			this.IDYES.Click += new EventHandler(this.IDYES_Click);
			// 
			// IDCANCEL
			// 
			this.IDCANCEL.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.IDCANCEL.Location = new System.Drawing.Point(241, 620);
			this.IDCANCEL.Margin = new Padding(3, 4, 3, 4);
			this.IDCANCEL.Name = "IDCANCEL";
			this.IDCANCEL.Size = new System.Drawing.Size(87, 33);
			this.IDCANCEL.TabIndex = 20;
			this.IDCANCEL.Text = "閉じる";
			this.IDCANCEL.UseVisualStyleBackColor = true;
			this.IDCANCEL.Click += new EventHandler(this.IDCANCEL_Click);
			// 
			// wordView
			// 
			this.wordView.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.wordView.FullRowSelect = true;
			this.wordView.GridLines = true;
			this.wordView.HideSelection = false;
			this.wordView.Location = new System.Drawing.Point(11, 102);
			this.wordView.Margin = new Padding(3, 4, 3, 4);
			this.wordView.MultiSelect = false;
			this.wordView.Name = "wordView";
			this.wordView.Size = new System.Drawing.Size(220, 550);
			this.wordView.TabIndex = 21;
			this.wordView.UseCompatibleStateImageBehavior = false;
			this.wordView.View = View.Details;
			this.wordView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.wordView_ItemSelectionChanged);
			this.wordView.DoubleClick += new EventHandler(this.wordView_DoubleClick);
			// 
			// SYN_EDIT
			// 
			this.SYN_EDIT.BorderStyle = BorderStyle.FixedSingle;
			this.SYN_EDIT.Font = new Font("Meiryo UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SYN_EDIT.Location = new System.Drawing.Point(11, 62);
			this.SYN_EDIT.Margin = new Padding(3, 4, 3, 4);
			this.SYN_EDIT.Multiline = false;
			this.SYN_EDIT.Name = "SYN_EDIT";
			this.SYN_EDIT.RightToLeft = RightToLeft.No;
			this.SYN_EDIT.ScrollBars = RichTextBoxScrollBars.None;
			this.SYN_EDIT.Size = new System.Drawing.Size(221, 32);
			this.SYN_EDIT.TabIndex = 22;
			this.SYN_EDIT.Text = "";
			this.SYN_EDIT.TextChanged += new EventHandler(this.SYN_EDIT_TextChanged);
			// 
			// Menu
			// 
			this.Menu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.Menu.Items.AddRange(new ToolStripItem[] {
				this.Env,
				this.Help_Top});
			this.Menu.Location = new System.Drawing.Point(0, 0);
			this.Menu.Name = "Menu";
			this.Menu.Size = new System.Drawing.Size(343, 29);
			this.Menu.TabIndex = 25;
			this.Menu.Text = "menuStrip1";
			// 
			// Help_Top
			// 
			this.Help_Top.DropDownItems.AddRange(new ToolStripItem[] {
				this.概要ToolStripMenuItem,
				this.HP,
				this.inq,
				this.wel,
				this.apri});
			this.Help_Top.Name = "Help_Top";
			this.Help_Top.Size = new System.Drawing.Size(60, 25);
			this.Help_Top.Text = "ヘルプ";
			// 
			// 概要ToolStripMenuItem
			// 
			this.概要ToolStripMenuItem.Name = "概要ToolStripMenuItem";
			this.概要ToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.概要ToolStripMenuItem.Text = "概 要";
			this.概要ToolStripMenuItem.Click += new EventHandler(this.Help_ToolStripMenuItem_Click);
			// 
			// HP
			// 
			this.HP.Name = "HP";
			this.HP.Size = new System.Drawing.Size(208, 26);
			this.HP.Text = "弊社HP";
			this.HP.Click += new EventHandler(this.HP_Click);
			// 
			// inq
			// 
			this.inq.Name = "inq";
			this.inq.Size = new System.Drawing.Size(208, 26);
			this.inq.Text = "弊社への問合せ";
			this.inq.Click += new EventHandler(this.inq_Click);
			// 
			// wel
			// 
			this.wel.Name = "wel";
			this.wel.Size = new System.Drawing.Size(208, 26);
			this.wel.Text = "ｲﾝｽﾄｰﾙ時案内画面";
			this.wel.Click += new EventHandler(this.wel_Click);
			// 
			// apri
			// 
			this.apri.Name = "apri";
			this.apri.Size = new System.Drawing.Size(208, 26);
			this.apri.Text = "本ｱﾌﾟﾘについて";
			this.apri.Click += new EventHandler(this.apri_Click);
			// 
			// Env
			// 
			this.Env.Name = "Env";
			this.Env.Size = new System.Drawing.Size(58, 25);
			this.Env.Text = "設 定";
			this.Env.Click += new EventHandler(this.Env_Click);
			// 
			// Syn
			// 
			this.AutoScaleDimensions = new SizeF(9F, 19F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ActiveCaption;
			this.ClientSize = new System.Drawing.Size(343, 666);
			this.Controls.Add(this.SYN_EDIT);
			this.Controls.Add(this.wordView);
			this.Controls.Add(this.IDCANCEL);
			this.Controls.Add(this.IDYES);
			this.Controls.Add(this.IDIGNORE);
			this.Controls.Add(this.IDNO);
			this.Controls.Add(this.IDRETRY);
			this.Controls.Add(this.IDOK);
			this.Controls.Add(this.SYN_AREA);
			this.Controls.Add(this.SYN_JST);
			this.Controls.Add(this.IDABORT);
			this.Controls.Add(this.SYN_CNT);
			this.Controls.Add(this.Menu);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = SystemColors.ControlText;
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ImeMode.On;
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.Menu;
			this.Margin = new Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Syn";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "類語一覧";
			this.FormClosing += new FormClosingEventHandler(this.Syn_FormClosing);
			this.Load += new EventHandler(this.Syn_Load);
			this.Shown += new EventHandler(this.Syn_Shown);
			this.SYN_JST.ResumeLayout(false);
			this.SYN_JST.PerformLayout();
			this.SYN_AREA.ResumeLayout(false);
			this.SYN_AREA.PerformLayout();
			this.Menu.ResumeLayout(false);
			this.Menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
