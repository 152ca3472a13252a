using System;
using System.Drawing;

namespace Syn {
	/// <summary>
	/// The old settings file, one format only. Syn.loadOldGlobals copies its values into slot 0
	/// (書式１) of FormSettings.
	/// </summary>
	[Serializable]
	public class Globals	//旧環境データ
	{
		/// <summary>
		/// Field names and types set the BinaryFormatter layout of old settings files, so renaming
		/// or retyping one stops existing files from reading back.
		/// </summary>
		public string fn;			//ファイル名
		/// <summary>
		/// After migration, the top-left of this rectangle becomes the main window's location.
		/// </summary>
		public Rectangle MfmRect;	//主窓サイズ
		public bool ved;			//編集モード
		public int line;			//行数
		public int clm;				//列数
		public int gdw;				//印刷ｸﾞﾘｯﾄﾞ間隔
		public Point mrg;			//画面マージン
		public Font font;			//表示フォント
		public bool fntv;			//フォントの使用
		public Font tgfnt;			//表示フォント
		public bool tgfntv;			//フォントの使用
		public int grid;			//ｸﾞﾘｯﾄﾞ表示
		public int ruby;			//ルビ表示
		public bool fszF;			//文字数制限
		public bool lineF;			//行数制限
		public bool clmF;			//列数制限
		public bool TsbF;			//表題枠
		public bool StbF;			//小題枠
		public bool crlF;			//折り返し
		public bool curLn;			//カレント行反転
		public int crCyc;			//キャレットサイクル
		public Color col;			//線色
		public Color tcol;			//文字色
		public Color gcol;			//グリッド色
		public Color ccol;			//キャレット色
		public Color mcol;			//選択色
		public Color imecol;		//変換中文字色
		public Color imebk;			//変換中文字背景色
		public Color bcol;			//背景色
		public int back;			//背景
		public string tilefn;		//タイルファイル
		public string stchfn;		//下絵ファイル
	}
}
