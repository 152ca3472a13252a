using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace Syn {
	/// <summary>
	/// Shared settings for the editor, held as statics. Fields marked as per format are the
	/// working copy of one slot of the FormSettings arrays, chosen by FormIndex.
	/// </summary>
	public class AppState {
		public const    string	cyvirenSite = "https://vendor-site.example";		//サイト

		//秘匿区画相当
		public static	int		dSec;			//先行版フラグ
		public static	int		dDay;			//動作可能回数
		public static	long	dDayS;			//動作可能秒数
		public static	long	dDayC;			//クロック

		public static	int		RecognitionEngine;			//認識エンジン（0=Windows 1=Intel 2=OpenM)
		public static	string	ScriptFieldName;			//jsフォルダ
		public static	string	msKey;			//マイクロソフトキー

		public const    string	playStore = "https://play.google.com/store/apps/details?id=com.example.editor&hl=ja";

		public const	int		TimeLimit = 120;	//セキュア到達時間
		public const	int		InputLimit = (5 * 100);		//セキュア認証時間
		public const	int		WriteLimit = 2000 * 2;		//セキュア文字単位相当
		public static	bool	AtSelected;			///ADディスプレイ時のセキュア用
		public static	bool	AtCursorStart;			///ADディスプレイ時のセキュア用
		public static	bool	AtCursorEnd;			///ADディスプレイ時のセキュア用
		public static	int		tout;			///F相当

		public const	int		bnkMax = 7;		//複数レイアウト数
		public const	int		inpMax = 30;	//入力の最大文字数
		public const	int		ntMax  =  7;	//ノート数
		/// <summary>
		/// FormMax is bnkMax + 1, giving eight format slots numbered 0 to 7, which matches the
		/// eight-element arrays in FormSettings.
		/// </summary>
		public const	int		FormMax    = (bnkMax +1);	//最大書式数
		public const	int		RoleMax   = 16;	//リソース数
		/// <summary>
		/// Open and close ruby marks. The code relies on index 0 being the opener and index 1 the
		/// closer.
		/// </summary>
		public static   char[]	RubyBrackets = new char[]{'《', '》'};			//ルビ括弧
		/// <summary>
		/// Characters that may not begin a line. A candidate break that would put one of these at
		/// the start of a line has to move.
		/// </summary>
		public const	string	top_inhb	= "、。，．？！゛゜ヽヾゝゞ〃々―～…‥’”）〕］｝〉》」』】";   //行頭禁則
		/// <summary>
		/// Characters that may not end a line. Each opener here has its matching closer in
		/// top_inhb.
		/// </summary>
		public const	string	LineEndNoBreak	= "‘“（〔［｛〈《「『【";	//行末禁則

		/// <summary>
		/// Display names for text encodings. Index 0 is the automatic choice; codeCheck passes the
		/// others to Encoding.GetEncoding as encoding names.
		/// </summary>
		public static string[] EncodingNames = new string[] {"自動", "Shift-jis", "UTF-8", "UNICODE", "UTF-16BE"};				//エンコード文字列
		public static string[] sname = new string[] {"名前昇順", "名前降順", "ｻｲｽﾞ昇順", "ｻｲｽﾞ降順", "日付昇順", "日付降順"};	//ソート名拡張文字列

		public static string	FileName;						//ファイル名
		public static char[] id = new char[16];
		public static string	path = @"X:\Test_txt";	//ファイルの場所
		public static int		FormIndex = 0;				//描画書式
		public static int		row;					//読み取り行数（採用書式）
		public static bool		Vertical;				//編集モード

		public static int		BaseLine;				//テキストポインタ（ワーク）
		public static int		CurrentLine;				//横列カウンタ
		public static int		TextSize;			//テキストサイズ

		public static System.Drawing.Rectangle MfmRect;	//主窓位置状態
		public static string	tilefn;			//タイルファイル
		public static string	SketchFileName;			//下絵ファイル

		public static Color		col = Color.RoyalBlue;	//線色
		public static Color     tcol = Color.Black;		//文字色
		public static Color		gcol = Color.Gray;		//グリッド色
		public static Color     ccol = Color.Red;		//キャレット色
		public static Color		mcol = Color.Blue;		//選択色
		public static Color		imecol = Color.Brown;	//変換中文字色
		public static Color		imebk = Color.Yellow;	//変換中文字背景色
		public static Color		bcol = Color.LightYellow;	//背景色

		public static Font		font;			//フォント
		public static bool		FontVisible;			//フォントの使用
		public static Font		TargetFont;			//フォント
		public static bool		TargetFontVisible;			//フォントの使用
		public static float		FontSize = 16f;	//フォントサイズ

		public static int		back = 0;		//背景

		public static bool		TopBoundaryFlag = true;	//表題枠	※書式ごと
		public static bool		BottomBoundaryFlag = true;	//小題枠	※書式ごと
		public static bool		LineBreakFlag = true;	//折り返し	※書式ごと
		public static bool		curLn = false;	//カレント行反転	※書式ごと
		public static int		CursorCycle = 3;		//キャレットサイクル	※書式ごと

		public static bool		FontSizeChanged = false;	//文字数制限	※書式ごと
		public static bool		lineF = false;	//行数制限	※書式ごと
		public static bool		ColumnChanged = false;	//列数制限	※書式ごと
		public static int		line = 20;		//行数	※書式ごと
		public static int		ColumnCount = 20;		//列数	※書式ごと
		public static Point		Margin = new Point(5, 5);	//画面マージン	※書式ごと
		public static int		grid = 3;		//グリッド表示種	※書式ごと

		public static bool		PrintLandscape;	//印刷可能	※書式ごと
		public static PaperSize	PaperSize = null;		//印刷紙サイズ
		public static Margins	PrintMargins;			//印刷枠
		public static bool		DanEnabled;			//段組

		public static int		GridWidth = 30;		//ﾌﾟﾘﾝﾄ設定時のグリッド幅　※書式ごと
		public static int		ruby = 0;		//ルビ	※書式ごと

		public static bool		aschrCk = false;	//	＊ これ以下は全体で一括。書式単位ではない。
		public static bool		asminCk = false;

		public static bool		asmuch;
		public static int		aschr = 100;
		public static int		asmin = 10;
		public static int		asrec = 3;

		public static int		EditCursorStart;			//エンコード標準
		public static int		NonEditCursorStart;			//非エンコード標準

		public static bool		RoleFilled;	//文型リソースの有無			※書式ごと
		public static int		RoleCount;	//配置数							※書式ごと
		public static int		RoleSelected;	//選択書式							※書式ごと
		public static string[]	RoleNames = new string[RoleMax];	//文型リソース名				※書式ごと
		public static string[]	RoleTexts = new string[RoleMax];	//文型リソース置換
		/// <summary>
		/// The role arrays are parallel. Index i in RoleNames, RoleTexts and RoleValues describes
		/// the same template, and each array has RoleMax entries.
		/// </summary>
		public static int[][]	RoleValues = new int[RoleMax][];	//文型リソース書式番号			※書式ごと

		public static int		VerticalTextSize = 13;		///ビルドバージョン/実行中文字列

		public static string	bnkTop;	//書式画面名
		public static int		wrCnt = 0;

		public static string	ttl = "";
		public static bool		free = false;		//フリーモードフラグ

		/// <summary>
		/// メインウィンドウ関係
		/// </summary>
		public static string	apPath;
		public static Form		MainForm;

		/// <summary>
		/// Capacity is preallocated at 40*1024*1024 chars, about 80 MB of UTF-16, so large
		/// documents grow without repeated reallocation.
		/// </summary>
		public static StringBuilder TextBuffer = new StringBuilder(40*1024*1024);//テキストバッファ;
		/// <summary>
		/// Fixed-size work arrays. RowMax and LinePosMax record how many entries are in use, and
		/// anything past them is stale.
		/// </summary>
		public static int[]		RowBuffer = new int[1048576];				//行配置ワーク削減Ｈ
		public static int		RowMax = 0;							//上に被せるためのもの
		/// <summary>
		/// Each of these arrays holds 10,485,760 ints, about 40 MB, so the two together take about
		/// 80 MB whenever this class is loaded.
		/// </summary>
		public static int[]		LinePositions = new int[10485760];				//列配置
		public static int[]		TempLinePositions= new int[10485760];				//列バックアップ用
		public static int		LinePosMax = 0;							//上に被せるためのもの

		///************************************************************
		/// IME用
		///************************************************************
		private const  int IMELEN = 2000;	//IMEでのﾃｷｽﾄ理論最大長ﾊﾞｲﾄ
		public static  int imesp;			//IME文字列開始位置
		public static  bool SelectionBox;			//選択BOX
		public static  bool imeExec = false;//IME使用フラグ
		/// <summary>
		/// Both composition buffers start with IMELEN capacity.
		/// </summary>
		public static  StringBuilder imebf = new StringBuilder(IMELEN);//IME変換中入力バッファ;
		public static  StringBuilder imeatr= new StringBuilder(IMELEN);//IME変換中ﾌｨﾙﾄﾞ結果バッファ;
		public static  bool cur;						///レンダリング中描画フラグ
		public static  bool UndoEnabled;						///編集UNDOフラグ
		public static  bool NoteUndoEnabled;						///ノートUNDOフラグ
		public static  int  ntCnt;						///ノート数
		public static  bool ExportSaved;						///名前を付けて保存フラグ
		public static  bool IsNewFile;						///新規フラグ
		public static  bool rbf;						///ルビフラグ
		public static  int  EditCursorEnd = (0x0);				///エンコードフラグ
		/// <summary>
		/// The current character position is CursorPoint plus SpanPoint. For example, (0,0) plus
		/// (10,10) gives (10,10).
		/// </summary>
		public static  Point DefaultPoint = new Point(100, 100), CursorPoint = new Point(0, 0), SpanPoint = new Point(10, 10), ScrollPoint = new Point(99, 99), OffsetPoint = new Point(99, 99);		///カメラ行列と文字行列						DefaultPoint=文字数表示基準 CursorPoint＋SpanPoint=カレント文字位置 ScrollPoint=スクロール位置　OffsetPoint＝ミニスクロール
		public static  Graphics Graphics;					///表示グラフィック
		public static  Rectangle cliRect;				///採寸用
		public static  Point ScrollOrigin;						///クリッピングサイズ
		public static  SolidBrush DrawBrush, DrawTextBrush;			///P描画, T描画
		/// <summary>
		/// GenericTypographic removes the default padding that GDI+ adds around text, which keeps
		/// glyphs aligned with the grid cells.
		/// </summary>
		public static  StringFormat TextFormat = new StringFormat(StringFormat.GenericTypographic), HeaderTextFormat = new StringFormat(StringFormat.GenericTypographic);			///行末詰め、行頭受け
		public static  int	MousePosStart = (0x0), MousePosEnd = (0x0);	///ブロック選択開始位置
		public const int synbs = 900000;					///音声合成バッファサイズ
		public static  int	SynBufferCount=0;					///音声合成実出力文字数
		/// <summary>
		/// The synonym dictionary as getSyn reads and decodes it. SynBufferCount counts its bytes.
		/// </summary>
		public static  byte[]	SynBuffer=new byte[synbs];	///音声合成バッファ
        public static int wordcnt = 0;                  ///単語辞書の登録単語数
		public static int syncnt = 0; ///一度に再生できる音声の上限数
		///合成用文法
		public static  string syntx;
		public static  bool	rotate=false;				///読み上げ【重複慎み】　20240921
		public static  int	HitPage = (0x0);				///COMの周期チェック用

		public static  bool	synhit=false;				///文字追加による音声合成開始条件
		public static  int	synjst = (0x0);				///文字追加経過時間
		public static bool MousePressFlag = false;					///マウスパット後ｷｰ移動フラグ
		public const  int	synmax = 5;					///音声合成バッファ保存バイト数
	}
}
