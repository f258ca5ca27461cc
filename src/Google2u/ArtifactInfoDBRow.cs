using System;
namespace Google2u
{
	/// <summary>
	/// One artifact text in the nine language columns, laid out like the other generated rows. The
	/// ID is accepted but not stored.
	/// </summary>
	[Serializable]
	public class ArtifactInfoDBRow : IGoogle2uRow
	{
		public string _English;
		public string _Japanese;
		public string _German;
		public string _Spanish;
		public string _Chinese;
		public string _Italian;
		public string _French;
		public string _Korean;
		public string _Portuguese;
		public ArtifactInfoDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
		{
			_English = __English.Trim();
			_Japanese = __Japanese.Trim();
			_German = __German.Trim();
			_Spanish = __Spanish.Trim();
			_Chinese = __Chinese.Trim();
			_Italian = __Italian.Trim();
			_French = __French.Trim();
			_Korean = __Korean.Trim();
			_Portuguese = __Portuguese.Trim();
		}
		public int Length
		{
			get { return 9; }
		}
		public string this[int i] { get { return GetStringDataByIndex(i); } }
		/// <summary>
		/// 0 English through 8 Portuguese, in field order; any other index gives an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			switch (index)
			{
			case 0: return _English;
			case 1: return _Japanese;
			case 2: return _German;
			case 3: return _Spanish;
			case 4: return _Chinese;
			case 5: return _Italian;
			case 6: return _French;
			case 7: return _Korean;
			case 8: return _Portuguese;
			}
			return string.Empty;
		}
		/// <summary>
		/// The column name must match exactly; an unknown one gives an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			switch (colID)
			{
			case "English": return _English;
			case "Japanese": return _Japanese;
			case "German": return _German;
			case "Spanish": return _Spanish;
			case "Chinese": return _Chinese;
			case "Italian": return _Italian;
			case "French": return _French;
			case "Korean": return _Korean;
			case "Portuguese": return _Portuguese;
			}
			return string.Empty;
		}
		public override string ToString()
		{
			string objToString = string.Empty;
			string[] columns = { "English", "Japanese", "German", "Spanish", "Chinese", "Italian", "French", "Korean", "Portuguese" };
			for (int i = 0; i < columns.Length; i++)
				objToString += "{" + columns[i] + " : " + GetStringDataByIndex(i) + "} ";
			return objToString;
		}
	}
}
