using UnityEngine;
using System;

namespace Google2u
{
   /// <summary>
   /// One row of translated ability descriptions, with the same nine language columns as
   /// AbilityDBRow.
   /// </summary>
   [Serializable]
   public class AbilityDescriptionDBRow : IGoogle2uRow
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
      /// The ID argument is not stored. Every text argument must be non-null, because each one is
      /// trimmed.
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

      public int Length
      {
         get { return 9; }
      }

      public string this[int i]
      {
         get
         {
            return GetStringDataByIndex(i);
         }
      }


      /// <summary>
      /// Indexes 0 to 8 follow the order English, Japanese, German, Spanish, Chinese, Italian,
      /// French, Korean, Portuguese. Any other index yields an empty string.
      /// </summary>
      public string GetStringDataByIndex(int index)
      {
         string s = string.Empty;
         switch (index) {
            case 0:
               s = ((object)_English).ToString();
               break;
            case 1:
               s = ((object)_Japanese).ToString();
               break;
            case 2:
               s = ((object)_German).ToString();
               break;
            case 3:
               s = ((object)_Spanish).ToString();
               break;
            case 4:
               s = ((object)_Chinese).ToString();
               break;
            case 5:
               s = ((object)_Italian).ToString();
               break;
            case 6:
               s = ((object)_French).ToString();
               break;
            case 7:
               s = ((object)_Korean).ToString();
               break;
            case 8:
               s = ((object)_Portuguese).ToString();
               break;
         }
         return s;
      }


      /// <summary>
      /// The column name must match exactly, including case, and an unknown name yields an empty
      /// string.
      /// </summary>
      public string GetStringData(string colID)
      {
         string s = string.Empty;
         switch (colID) {
            case "English":
               s = ((object)_English).ToString();
               break;
            case "Japanese":
               s = ((object)_Japanese).ToString();
               break;
            case "German":
               s = ((object)_German).ToString();
               break;
            case "Spanish":
               s = ((object)_Spanish).ToString();
               break;
            case "Chinese":
               s = ((object)_Chinese).ToString();
               break;
            case "Italian":
               s = ((object)_Italian).ToString();
               break;
            case "French":
               s = ((object)_French).ToString();
               break;
            case "Korean":
               s = ((object)_Korean).ToString();
               break;
            case "Portuguese":
               s = ((object)_Portuguese).ToString();
               break;
         }
         return s;
      }

      public override string ToString()
      {
         string s = string.Empty;
         s += "{English : " + ((object)_English).ToString() + "} ";
         s += "{Japanese : " + ((object)_Japanese).ToString() + "} ";
         s += "{German : " + ((object)_German).ToString() + "} ";
         s += "{Spanish : " + ((object)_Spanish).ToString() + "} ";
         s += "{Chinese : " + ((object)_Chinese).ToString() + "} ";
         s += "{Italian : " + ((object)_Italian).ToString() + "} ";
         s += "{French : " + ((object)_French).ToString() + "} ";
         s += "{Korean : " + ((object)_Korean).ToString() + "} ";
         s += "{Portuguese : " + ((object)_Portuguese).ToString() + "} ";
         return s;
      }
   }
}
