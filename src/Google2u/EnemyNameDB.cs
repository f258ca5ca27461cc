/*
 * Holds a fixed table of enemy display names as a lazily created single instance. The private
 * constructor fills Rows once, and each lookup, by rowIds value or by name, turns the enum ordinal
 * into a list index. Rows are added in exactly the order of rowIds, so FlyingSpaghettiMonster,
 * ordinal 3, is Rows[3]. Reordering either the enum or the Add calls breaks every lookup.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	//spreadsheet EnemyNameDB
	
	public sealed class EnemyNameDB : IGoogle2uDB
	{
		
		
		public enum rowIds
		{
			Null
			, Shotty
			, Thumper
			, FlyingSpaghettiMonster
		}
		
		public string[] rowNames = new string[]
		{
			"Null"
			, "Shotty"
			, "Thumper"
			, "FlyingSpaghettiMonster"
		};
		
		//row container
		public List<EnemyNameDBRow> Rows = new List<EnemyNameDBRow>();
				
		private EnemyNameDB()
		{
			//populate the data
			
			Rows.Add( new EnemyNameDBRow(
				"Null", "Null", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new EnemyNameDBRow(
				"Shotty", "SHOTTY", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new EnemyNameDBRow(
				"Thumper", "THUMPER", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
			
			Rows.Add( new EnemyNameDBRow(
				"FlyingSpaghettiMonster", "FLYING SPAGHETTI MONSTER", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ) );
		}
		
		/// <summary>
		/// The first read of Instance triggers the nested class's type initializer, which builds
		/// the table once. The empty static constructor keeps that from happening any earlier.
		/// </summary>
		public static EnemyNameDB Instance
		{
			get
			{
				return NestedEnemyNameDB.instance;
			}
		}
		
		class NestedEnemyNameDB
		{
			
			static NestedEnemyNameDB()
			{
			}
			
			internal static readonly EnemyNameDB instance = new EnemyNameDB();
		}
		
		/// <summary>
		/// Enum.Parse is case-sensitive and also accepts numeric text, so "2" finds Thumper while
		/// "shotty" logs an error and returns null. An out-of-range number such as "7" fails at the
		/// list indexer with an ArgumentException subclass and is handled the same way.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString ) 
		{
			IGoogle2uRow entry = null;
			try{
				entry = Rows[ (int)System.Enum.Parse( typeof(rowIds), in_RowString ) ];
			}catch( System.ArgumentException ){
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}				
			return entry;
		}
		
		public IGoogle2uRow GetGenRow( rowIds in_RowID)
		{
			IGoogle2uRow entry = null;
			try{
				entry = Rows[ (int)in_RowID ];
			}catch( System.Collections.Generic.KeyNotFoundException e ){
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			return entry;
		}
		
		public EnemyNameDBRow GetRow( rowIds in_RowID)
		{
			EnemyNameDBRow entry = null;
			try{
				entry = Rows[ (int)in_RowID ];
			}catch( System.Collections.Generic.KeyNotFoundException e ){
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			return entry;
		}
		
		public EnemyNameDBRow GetRow( string in_RowString )
		{
			EnemyNameDBRow entry = null;
			try{
				entry = Rows[ (int)System.Enum.Parse( typeof(rowIds), in_RowString ) ];
			}catch( System.ArgumentException ){
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}				
			return entry;
		}
	}
}
