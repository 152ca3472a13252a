namespace Syn {
	/// <summary>
	/// Debug trace of the main form's steps, one line a call.
	/// </summary>
	public static class TraceForm {
		public static void Log(string s) => System.Diagnostics.Debug.WriteLine(s);
	}
}
