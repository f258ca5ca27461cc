/*
 * Holds one ability description in nine languages as trimmed strings. Each can be read by column
 * index 0 (English) to 8 (Portuguese), through the int indexer, or by exact language name.
 * Out-of-range indices and unknown names give an empty string.
 */
using UnityEngine;
using System;

namespace Google2u
{
   [Serializable]
   public class AbilityDescriptionDBRow : IGoogle2uRow
   {
      /// <summary>
      /// The order of these fields sets the column indices: 0 English, 1 Japanese, 2 German, 3
      /// Spanish, 4 Chinese, 5 Italian, 6 French, 7 Korean, 8 Portuguese.
      /// </summary>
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
      /// Trims each language argument before storing it, which drops surrounding spaces and line
      /// breaks from the source cell. Trim is called on every language argument, so none may be
      /// null.
      /// </summary>
      public AbilityDescriptionDBRow(string __ID, string __English, string __Japanese, string __German, string __Spanish, string __Chinese, string __Italian, string __French, string __Korean, string __Portuguese)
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

      /// <summary>
      /// Number of language columns, which gives the valid index range 0 to 8.
      /// </summary>
      public int Length
      {
         get { return 9; }
      }

      /// <summary>
      /// Delegates to GetStringDataByIndex, so row[1] returns the Japanese text.
      /// </summary>
      public string this[int i]
      {
         get
         {
            return GetStringDataByIndex(i);
         }
      }


      /// <summary>
      /// Switches on the index; a value outside 0 to 8 matches no case and returns string.Empty
      /// instead of throwing.
      /// </summary>
      public string GetStringDataByIndex(int index)
      {
         string s = string.Empty;
         switch (index) {
            case 0:
               s = _English.ToString();
               break;
            case 1:
               s = _Japanese.ToString();
               break;
            case 2:
               s = _German.ToString();
               break;
            case 3:
               s = _Spanish.ToString();
               break;
            case 4:
               s = _Chinese.ToString();
               break;
            case 5:
               s = _Italian.ToString();
               break;
            case 6:
               s = _French.ToString();
               break;
            case 7:
               s = _Korean.ToString();
               break;
            case 8:
               s = _Portuguese.ToString();
               break;
         }
         return s;
      }


      /// <summary>
      /// Matches the exact, case-sensitive language name; a null or unrecognized name returns
      /// string.Empty.
      /// </summary>
      public string GetStringData(string colID)
      {
         string s = string.Empty;
         switch (colID) {
            case "English":
               s = _English.ToString();
               break;
            case "Japanese":
               s = _Japanese.ToString();
               break;
            case "German":
               s = _German.ToString();
               break;
            case "Spanish":
               s = _Spanish.ToString();
               break;
            case "Chinese":
               s = _Chinese.ToString();
               break;
            case "Italian":
               s = _Italian.ToString();
               break;
            case "French":
               s = _French.ToString();
               break;
            case "Korean":
               s = _Korean.ToString();
               break;
            case "Portuguese":
               s = _Portuguese.ToString();
               break;
         }
         return s;
      }

      /// <summary>
      /// Lists all nine columns as "{Language : text} " pairs in index order, for logging.
      /// </summary>
      public override string ToString()
      {
         string s = string.Empty;
         s += "{English : " + _English.ToString() + "} ";
         s += "{Japanese : " + _Japanese.ToString() + "} ";
         s += "{German : " + _German.ToString() + "} ";
         s += "{Spanish : " + _Spanish.ToString() + "} ";
         s += "{Chinese : " + _Chinese.ToString() + "} ";
         s += "{Italian : " + _Italian.ToString() + "} ";
         s += "{French : " + _French.ToString() + "} ";
         s += "{Korean : " + _Korean.ToString() + "} ";
         s += "{Portuguese : " + _Portuguese.ToString() + "} ";
         return s;
      }
   }
}
