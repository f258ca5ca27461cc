/*
 * Stores one row of mission log text, with one trimmed string for each of nine languages. Callers
 * read a language by column position, by column name or through the indexer, and an unknown column
 * returns an empty string.
 */
namespace Google2u
{
	/// <summary>
	/// Arch-typed row container for spreadsheet.
	/// </summary>
	[System.Serializable]
	public class MissionLogDBRow : IGoogle2uRow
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
		
		/// <summary>
		/// Every language argument must be non-null, because Trim is called on each one. The __ID
		/// argument is not kept.
		/// </summary>
		public MissionLogDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
		{
			this._English = __English.Trim();
			this._Japanese = __Japanese.Trim();
			this._German = __German.Trim();
			this._Spanish = __Spanish.Trim();
			this._Chinese = __Chinese.Trim();
			this._Italian = __Italian.Trim();
			this._French = __French.Trim();
			this._Korean = __Korean.Trim();
			this._Portuguese = __Portuguese.Trim();
		}
		
		/// <summary>
		/// Returns the number of fields.
		/// </summary>
		public int Length
		{
			get
			{
				// Matches the nine cases, 0 through 8, that GetStringDataByIndex answers.
				return 9;
			}
		}
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		/// <summary>
		/// Indices 0 to 8 follow constructor parameter order from English to Portuguese, so index 8
		/// returns the Portuguese text. Any index outside that range returns string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			switch (index)
			{
				case 0:
				result = _English.ToString();
				break;
				case 1:
				result = _Japanese.ToString();
				break;
				case 2:
				result = _German.ToString();
				break;
				case 3:
				result = _Spanish.ToString();
				break;
				case 4:
				result = _Chinese.ToString();
				break;
				case 5:
				result = _Italian.ToString();
				break;
				case 6:
				result = _French.ToString();
				break;
				case 7:
				result = _Korean.ToString();
				break;
				case 8:
				result = _Portuguese.ToString();
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Column names must match exactly and are case-sensitive. Any other name, including null,
		/// returns string.Empty.
		/// </summary>
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			switch (colID)
			{
				case "English":
				result = _English.ToString();
				break;
				case "Japanese":
				result = _Japanese.ToString();
				break;
				case "German":
				result = _German.ToString();
				break;
				case "Spanish":
				result = _Spanish.ToString();
				break;
				case "Chinese":
				result = _Chinese.ToString();
				break;
				case "Italian":
				result = _Italian.ToString();
				break;
				case "French":
				result = _French.ToString();
				break;
				case "Korean":
				result = _Korean.ToString();
				break;
				case "Portuguese":
				result = _Portuguese.ToString();
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Lists all nine columns in index order as "{Name : text} " pairs, leaving a trailing
		/// space after the last pair.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result += "{English : " + _English.ToString() + "} ";
			result += "{Japanese : " + _Japanese.ToString() + "} ";
			result += "{German : " + _German.ToString() + "} ";
			result += "{Spanish : " + _Spanish.ToString() + "} ";
			result += "{Chinese : " + _Chinese.ToString() + "} ";
			result += "{Italian : " + _Italian.ToString() + "} ";
			result += "{French : " + _French.ToString() + "} ";
			result += "{Korean : " + _Korean.ToString() + "} ";
			result += "{Portuguese : " + _Portuguese.ToString() + "} ";
			return result;
		}
	} // end of row container class
} // End of namespace
