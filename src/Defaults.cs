/*
 * Supplies the factory defaults for the editor's per-format settings. Defaults holds shared
 * colors, fonts, print margins and the sixteen-slot role tables, and FormSettings gathers them
 * into serializable arrays with one entry per format. Every per-format array has eight entries,
 * the same as AppState.FormMax (bnkMax + 1), so index n of each array describes format n.
 * Reference-type defaults (Font, PaperSize, Margins and the role arrays) are stored by reference,
 * so all formats start out sharing one object until an entry is replaced.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Syn {
	internal class Defaults {
		/// <summary>
		/// Margins measures in hundredths of an inch, so 39 gives 0.39 inch on the left, right and
		/// top, and 59 gives 0.59 inch at the bottom, following the left, right, top, bottom order
		/// used in DefaultPrintMargins.
		/// </summary>
		private const int PrintMargin = 39;
		private const int PrintMarginBottom = 59;

		/// <summary>
		/// Rectangle is a struct, so each FormSettings.MfmRect entry gets its own copy of this
		/// window at 50,50 sized 1050 by 700.
		/// </summary>
		public static Rectangle MfmRect	= new Rectangle(50, 50, 1050, 700);

		public static Color col = Color.DarkBlue;
		public static Color tcol = Color.Indigo;
		public static Point DefaultMargin = new Point(5, 5);

		/// <summary>
		/// A font name beginning with @ selects the vertical-writing form of the face in GDI. The
		/// Meiryo faces without @ are the ones format 2 uses, and format 2 is the only one that
		/// starts horizontal.
		/// </summary>
		public static Font FontMinchoLarge = new Font("@ＭＳ 明朝", 14);
		public static Font FontGothicLarge = new Font("@ＭＳ ゴシック", 14);
		public static Font FontMeiryoLarge = new Font("メイリオ", 14);
		public static Font FontMeiryoSmall = new Font("@メイリオ", 12);
		public static Font FontMeiryoPlain = new Font("メイリオ", 12);

		public static Color gcol = Color.Gray;
		public static Color ccol = Color.Red;
		public static Color mcol = Color.Blue;
		public static Color imec = Color.Brown;
		public static Color imeb = Color.Yellow;
		public static Color bcol = Color.LightYellow;

		/// <summary>
		/// One PaperSize instance is shared by all eight formats. Its name is "A4" and both of its
		/// dimensions are given as zero.
		/// </summary>
		public static PaperSize DefaultPaperSize = new PaperSize("A4", 0, 0);
		public static Margins DefaultPrintMargins = new Margins(PrintMargin, PrintMargin, PrintMargin, PrintMarginBottom);

		/// <summary>
		/// Sixteen slots match AppState.RoleMax. The first ten are filled, which is why
		/// FormSettings.RoleCounts defaults to 10. DefaultRoleNamesAlt differs from this table only
		/// in slot 0.
		/// </summary>
		public static string[] DefaultRoleNames = new string[] {"柱", "ﾄ書き", "ｾﾘﾌ", "男", "女", "子供", "0-0-5", "0-5-0", "0-5-5", "5-5-5", "", "", "", "", "", ""};
		public static string[] DefaultRoleNamesAlt = new string[] {"あああ", "ﾄ書き", "ｾﾘﾌ", "男", "女", "子供", "0-0-5", "0-5-0", "0-5-5", "5-5-5", "", "", "", "", "", ""};
		public static string[] DefaultRoleTexts = new string[] { "○", "", "「」", "男　　「」", "女　　「」", "子供　「」", "", "", "", "", "", "", "", "", "", ""};

		/// <summary>
		/// These three-value rows for DefaultRoleValues are named after their contents.
		/// RoleValuesNone holds three zeros.
		/// </summary>
		public static int[] RoleValues010 = new int[] {0, 1, 0};
		public static int[] RoleValues330 = new int[] {3, 3, 0};
		public static int[] RoleValues030 = new int[] {0, 3, 0};
		public static int[] RoleValues005 = new int[] {0, 0, 5};
		public static int[] RoleValues050 = new int[] {0, 5, 0};
		public static int[] RoleValues055 = new int[] {0, 5, 5};
		public static int[] RoleValues555 = new int[] {5, 5, 5};
		public static int[] RoleValuesNone = new int[3];

		/// <summary>
		/// Row n belongs to role slot n. Slot 0 uses {0,1,0} and slot 1 uses {3,3,0}. Slots 2 to 5
		/// share the one {0,3,0} array. Slots 6 to 9 use the row their name spells, so 0-0-5 gets
		/// {0,0,5}. Slots 10 to 15 share RoleValuesNone. Because these rows are shared, writing an
		/// element through one slot shows in the others.
		/// </summary>
		public static int[][] DefaultRoleValues = new int[][] {RoleValues010, RoleValues330, RoleValues030, RoleValues030, RoleValues030, RoleValues030, RoleValues005, RoleValues050, RoleValues055, RoleValues555, RoleValuesNone, RoleValuesNone, RoleValuesNone, RoleValuesNone, RoleValuesNone, RoleValuesNone};
	}

	/// <summary>
	/// Marked serializable so the whole settings object can be written and read as one unit, with
	/// Version as its leading field.
	/// </summary>
	[Serializable]
	public class FormSettings	//ﾌｧｽﾄｽﾀｰﾄ書式データ
	{
		public string Version = "1.0.6"; //最上位
		public char[] id = new char[16];
		public String path = @"X:";
		public int	FormIndex;
		public string FileName;
		public int	row;
		public Rectangle[] MfmRect = new Rectangle[]{Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect, Defaults.MfmRect};	//主窓サイズ
		/// <summary>
		/// Formats 0, 1 and 3 to 7 start in vertical mode and format 2 starts horizontal. The font,
		/// grid and flag arrays below follow the same index order.
		/// </summary>
		public bool[] Vertical = new bool[]{true, true, false, true, true, true, true, true};	//編集モード

		public string[] formnm = new string[]{"桝目付", "桝目無し", "横書桝目付", "書式４", "書式５", "書式６", "書式７", "書式８"};	//書式名
		public int[] line = new int[]{20, 20, 14, 20, 20, 20, 20, 20};			//行数
		public int[] ColumnCounts  = new int[]{20, 20, 30, 20, 20, 20, 20, 20};			//列数
		public Point[] Margins= new Point[]{Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin, Defaults.DefaultMargin};	//画面マージン
		public int[] GridWidths = new int[]{70, 70, 50, 40, 40, 40, 40, 40};			//印刷ｸﾞﾘｯﾄﾞ間隔

		public Font[] font = new Font[]{Defaults.FontMinchoLarge, Defaults.FontGothicLarge, Defaults.FontMeiryoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge};	//表示フォント
		public bool[] FontVisible = new bool[]{true, true, false, true, true, true, true, true};	//フォントの使用
		public Font[] TargetFonts = new Font[]{Defaults.FontMeiryoSmall, Defaults.FontMeiryoSmall, Defaults.FontMeiryoPlain, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge, Defaults.FontMinchoLarge};	//表示フォント
		public bool[] TargetFontVisible = new bool[]{true, true, false, true, true, true, true, true};	//フォントの使用
		public int[] grid = new int[]{3, 0, 3, 2, 0, 0, 0, 0};					//ｸﾞﾘｯﾄﾞ表示
		public int[] ruby = new int[]{0, 1, 0, 0, 0, 0, 0, 0};					//ルビ表示
		/// <summary>
		/// Arrays sized by AppState.FormMax start with every element false or zero. The literal
		/// arrays instead spell out eight values, and they must keep that length to stay aligned
		/// with FormMax.
		/// </summary>
		public bool[] FontSizeChanged = new bool[AppState.FormMax];		//文字数制限
		public bool[] lineF = new bool[AppState.FormMax];		//行数制限
		public bool[] ColumnChanged = new bool[AppState.FormMax];		//列数制限
		public bool[] TopBoundaryFlags = new bool[]{true, true, true, false, false, false, false, false};	//表題枠
		public bool[] BottomBoundaryFlags = new bool[]{true, true, true, true, true, true, true, true};	//小題枠
		public bool[] LineBreakFlags = new bool[]{true, false, true, false, true, true, true, true};	//折り返し
		public bool[] curLn = new bool[]{false, true, false, false, true, true, true, true};	//カレント行反転
		public int[] CursorCycles = new int[]{3, 2, 1, 3, 3, 3, 3, 3};					//キャレットサイクル

		public Color[] col = new Color[]{Defaults.col, Defaults.col, Defaults.col, Defaults.col, Defaults.col, Defaults.col, Defaults.col, Defaults.col};				//線色
		public Color[] tcol  = new Color[]{Defaults.tcol, Defaults.tcol, Defaults.tcol, Defaults.tcol, Defaults.tcol, Defaults.tcol, Defaults.tcol, Defaults.tcol};	//文字色
		public Color[] gcol= new Color[]{Defaults.gcol, Defaults.gcol, Defaults.gcol, Defaults.gcol, Defaults.gcol, Defaults.gcol, Defaults.gcol, Defaults.gcol};		//グリッド色
		public Color[] ccol= new Color[]{Defaults.ccol, Defaults.ccol, Defaults.ccol, Defaults.ccol, Defaults.ccol, Defaults.ccol, Defaults.ccol, Defaults.ccol};		//キャレット色
		public Color[] mcol= new Color[]{Defaults.mcol, Defaults.mcol, Defaults.mcol, Defaults.mcol, Defaults.mcol, Defaults.mcol, Defaults.mcol, Defaults.mcol};		//選択色
		public Color[] imecol= new Color[]{Defaults.imec, Defaults.imec, Defaults.imec, Defaults.imec, Defaults.imec, Defaults.imec, Defaults.imec, Defaults.imec};		//変換中文字色
		public Color[] imebk = new Color[]{Defaults.imeb, Defaults.imeb, Defaults.imeb, Defaults.imeb, Defaults.imeb, Defaults.imeb, Defaults.imeb, Defaults.imeb};		//変換中文字背景色
		public Color[] bcol= new Color[]{ Defaults.bcol, Defaults.bcol, Defaults.bcol, Defaults.bcol, Defaults.bcol, Defaults.bcol,Defaults.bcol, Defaults.bcol};		//背景色
		/// <summary>
		/// Every format starts with background 0.
		/// </summary>
		public int[] back = new int[AppState.FormMax];			//背景

		public string[] tilefn = new string[]{"", "", "", "", "", "", "", ""};	//タイルファイル
		public string[] SketchFileNames = new string[]{"", "", "", "", "", "", "", ""};	//下絵ファイル

		public PaperSize[] PaperSizes  = new PaperSize[]{Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize, Defaults.DefaultPaperSize};		//印刷紙サイズ
		public bool[] PrintLandscapes = new bool[]{true, true, true, true, true, true, true, true};	//印刷可能
		public Margins[] PrintMargins   = new Margins[]{Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins, Defaults.DefaultPrintMargins};		//印刷枠
		public bool[] DanEnabled = new bool[AppState.FormMax];		//段組

		public bool[] tagon = new bool[]{true, true, true, true, true, true, true, true};	//タグシール活性スイッチ
		public bool[] TagVisible = new bool[]{true, true, true, true, true, true, true, true};	//タグシール表示スイッチ

		/// <summary>
		/// These settings hold one value for the whole program rather than one per format, matching
		/// the same fields in AppState.
		/// </summary>
		public bool aschrCk = false;
		public bool asminCk = false;
		public bool asmuch;
		public int aschr = 100;
		public int asmin = 10;
		public int asrec = 3;
		public int EditCursorStart;				//標準エンコードフラグ
		public int NonEditCursorStart;			//非エンコード標準

		public bool[]	 RoleFilled = new bool[AppState.FormMax];			//文型リソースの有無
		/// <summary>
		/// Ten placed roles per format, matching the ten filled slots of the default name tables.
		/// </summary>
		public int[]	 RoleCounts = new int[]{10, 10, 10, 10, 10, 10, 10, 10};			//配置数
		public int[]	 RoleSelected = new int[AppState.FormMax];			//選択書式
		/// <summary>
		/// Entries 0 to 6 all reference the same DefaultRoleNames array, and format 7 references
		/// DefaultRoleNamesAlt. To change one format alone, replace its entry instead of writing
		/// into the shared array.
		/// </summary>
		public string[][] RoleNames = new string[][]{Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNames, Defaults.DefaultRoleNamesAlt};			//文型リソース名
		public string[][] RoleTexts = new string[][]{Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts, Defaults.DefaultRoleTexts};			//文型リソース置換
		/// <summary>
		/// Every format shares the one DefaultRoleValues table, whose rows are themselves shared.
		/// RoleValues[f][r][k] reads the k-th of the three values for role r in format f.
		/// </summary>
		public int[][][] RoleValues = new int[][][]{Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues, Defaults.DefaultRoleValues};			//文型リソース書式番号
	}
}
