/*
 * Holds a fixed table of shout-out texts in several languages, one row per rowIds entry, as a
 * singleton that is built the first time Instance is read. The constructor adds rows in the same
 * order as the rowIds enum and the rowNames array. That order matters because every lookup turns
 * an enum value straight into a list index. Lookups by name first run the string through
 * Enum.Parse; when that fails they log through Unity's Debug.LogError and return null.
 */
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;


namespace Google2u
{
	public sealed class ShoutoutDB : IGoogle2uDB
	{

		/// <summary>
		/// Parallel to rowIds and to the order of Rows: rowNames[i] is the name whose enum value is
		/// i, so all three must be edited together.
		/// </summary>
		public string[]	rowNames =  { "NULL","Buddy","Chloe","Sparky","Boaris","Cluck","Bubbles","Aura","Fury","Hurg","Lucy","Scorch","Quad","Scratch","Steambot","VirtuOS","Flubbs","Kurt","Shade" };

		/// <summary>
		/// Underlying values run from 0 to 18 in declaration order and double as indexes into Rows;
		/// Sparky, for example, is 3 and reads Rows[3], the fourth row added.
		/// </summary>
		public enum rowIds
		{
			NULL,
			Buddy,
			Chloe,
			Sparky,
			Boaris,
			Cluck,
			Bubbles,
			Aura,
			Fury,
			Hurg,
			Lucy,
			Scorch,
			Quad,
			Scratch,
			Steambot,
			VirtuOS,
			Flubbs,
			Kurt,
			Shade

		}

		/// <summary>
		/// Public and mutable, so inserting or removing an element would shift every later row away
		/// from its enum value.
		/// </summary>
		public List<ShoutoutDBRow> Rows = new List<ShoutoutDBRow>();

		/// <summary>
		/// Private, so the only instance is the one built by the nested holder; each Add must stay
		/// at the position of its enum name.
		/// </summary>
		private ShoutoutDB()
		{
			Rows.Add( 		new ShoutoutDBRow(	"NULL",	"NULL"	,	"なし",	"NULL",	"NULL",	"NULL",	"NULL",	"NULL",	"없음",	"NULL"	));
			Rows.Add( 		new ShoutoutDBRow(	"Buddy",	"I\'M READY!"	,	"準備完了！"	,	""	,	""	,	""	,	""	,	""	,	"준비됐어!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Chloe",	"LET\'S ROCK!"	,	"レッツパーティー！"	,	""	,	""	,	""	,	""	,	""	,	"달려보자!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Sparky",	"00111100 00110011 "	,	"00111100 00110011"	,	""	,	""	,	""	,	""	,	""	,	"00111100 00110011"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Boaris",	"TARGET RICH ENVIRONMENT!"	,	"目標：財宝のあるところ！"	,	""	,	""	,	""	,	""	,	""	,	"목표가 풍부한 장소!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Cluck",	"IT\'S CLUCKIN\' TIME!"	,	"クラック様の登場だよ！"	,	""	,	""	,	""	,	""	,	""	,	"클럭의 시간이다!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Bubbles",	"FEED THE FISHES!"	,	"魚のえさになっちまえ！"	,	""	,	""	,	""	,	""	,	""	,	"물고기를 먹여라!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Aura",	"MAKE WAY, PEASANT!"	,	"おどきよ農民！"	,	""	,	""	,	""	,	""	,	""	,	"저리 비키거라!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Fury",	"YOU\'RE SCRAP!"	,	"スクラップにしてやる！"	,	""	,	""	,	""	,	""	,	""	,	"넌 쓰레기야!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Hurg",	"AVAST!"	,	"とめろ！"	,	""	,	""	,	""	,	""	,	""	,	"그만!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Lucy",	"TIME FOR YOUR SHOTS!"	,	"注射のお時間ですよー！"	,	""	,	""	,	""	,	""	,	""	,	"한 방 쏠 시간이야!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Scorch",	"FLAME ON!"	,	"発火！"	,	""	,	""	,	""	,	""	,	""	,	"화염 작렬!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Quad",	"HACK THE SYSTEM!"	,	"システムをハッキング！"	,	""	,	""	,	""	,	""	,	""	,	"시스템을 해킹하자!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Scratch",	"MEEEEE-OUCH!"	,	"ミャーオウ！"	,	""	,	""	,	""	,	""	,	""	,	"야오오옹!"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Steambot",	"I\'LL TRY TO KEEP UP"	,	"なんとかがんばります"	,	""	,	""	,	""	,	""	,	""	,	"제가 따라가겠습니다."	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"VirtuOS",	"INITIATING ENTITY PURGE"	,	"物体排除スタート"	,	""	,	""	,	""	,	""	,	""	,	"생명체 제거개시 중"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Flubbs",	"GLUBBA-GLOBBA"	,	"グルルブルル"	,	""	,	""	,	""	,	""	,	""	,	"글러버 글러버"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Kurt",	"END OF THE LINE"	,	"一巻の終わりだ"	,	""	,	""	,	""	,	""	,	""	,	"종점이다"	,	""	));
			Rows.Add( 		new ShoutoutDBRow(	"Shade",	"ON THE CASE..."	,	"事件を捜査中..."	,	""	,	""	,	""	,	""	,	""	,	"사건 착수"	,	""	));

		}

		/// <summary>
		/// Reading this triggers initialization of the nested class's static field, so the table is
		/// built on first use and the same object is returned afterward.
		/// </summary>
		public static ShoutoutDB Instance
		{
			get
			{
				return NestedShoutoutDB.instance;
			}
		}

		/// <summary>
		/// The empty static constructor keeps the runtime from initializing instance before the
		/// nested type is first touched, which keeps construction lazy.
		/// </summary>
		private class NestedShoutoutDB
		{
			//Explicit static constructor to tell c# compiler not to mark type as beforefieldinit.
			static NestedShoutoutDB()
			{
			}
			internal static readonly ShoutoutDB instance = new ShoutoutDB();
		}



		/// <summary>
		/// Enum.Parse is case-sensitive here, so "Buddy" yields 1 and Rows[1] while "buddy" fails;
		/// a numeric string such as "2" also parses, to Chloe. Null, empty or unknown names raise
		/// ArgumentException or a subclass, which is logged and leaves the result null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString+ " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		/// <summary>
		/// Casts the enum straight to a list index with no name lookup, so it depends on Rows
		/// matching the enum order.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnVal = null;

			try{
				returnVal = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException inE)
			{
				Debug.LogError(in_RowID.ToString()+" not found: "+inE.Message);
			}
			return returnVal;
		}

		/// <summary>
		/// Same index lookup as GetGenRow(rowIds), but it returns the concrete ShoutoutDBRow type.
		/// </summary>
		public ShoutoutDBRow GetRow(rowIds in_RowID)
		{
			ShoutoutDBRow returnVal = null;

			try{
				returnVal = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException inE)
			{
				Debug.LogError(in_RowID.ToString()+" not found: "+inE.Message);
			}
			return returnVal;
		}

		/// <summary>
		/// Typed counterpart of GetGenRow(string), with the same parsing, logging and null result
		/// on failure.
		/// </summary>
		public ShoutoutDBRow GetRow(string in_RowString)
		{
			ShoutoutDBRow result = null;
			try
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString+ " is not a member of the rowIds enumeration.");
			}
			return result;
		}


	}
}
