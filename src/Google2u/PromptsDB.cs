/*
 * Holds a fixed table of localized prompt texts as a single lazily created object, and lets
 * callers fetch one row either by a rowIds value or by its name as a string. The private
 * constructor fills Rows once, in the same order as rowIds and rowNames. Every lookup turns the
 * enum value into an integer and uses it as the position in Rows. The string lookups parse the
 * name into rowIds first. All four lookups log through Unity's Debug.LogError and return null when
 * the exception they catch is thrown.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Sealed, with a private constructor, so the object reached through Instance is the only
	/// PromptsDB there is; the two GetGenRow overloads satisfy IGoogle2uDB.
	/// </summary>
	public sealed class PromptsDB : IGoogle2uDB
	{

		#region Static Methods
		
		/// <summary>
		/// Holder for the single instance. Because the static constructor below stops
		/// beforefieldinit, the runtime runs this type's initializer only on first access to its
		/// members, so the table is built on the first read of Instance and not earlier, and the
		/// runtime runs that initializer once even when threads race.
		/// </summary>
		private class NestedPromptsDB
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedPromptsDB()
			{
			}
			
			/// <summary>
			/// Created once by the type initializer; readonly keeps the reference fixed, though
			/// Rows itself stays a public, changeable list.
			/// </summary>
			internal static readonly PromptsDB instance = new PromptsDB();
		}
		
		#endregion
		
		#region IGoogle2uDB Methods
		
		/// <summary>
		/// Name lookup for the interface. Enum.Parse is case-sensitive here, so "GainCoin" gives
		/// rowIds.GainCoin = 1 and returns Rows[1], while "gainCoin" fails. A numeric string such
		/// as "2" also parses and yields Rows[2]. A null, empty or unknown name throws
		/// ArgumentException or its subclass ArgumentNullException, which is logged, and null is
		/// returned. A number past the end, such as "99", makes the List indexer throw
		/// ArgumentOutOfRangeException, which is also an ArgumentException and is caught the same
		/// way.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow row = null;
			try
			{
				// Enum.Parse returns an object, so it is unboxed to rowIds and then cast to int to
				// index the list.
				row = Rows[(int)(rowIds)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		
		/// <summary>
		/// Typed lookup returning the row as the interface type. The enum value is the list
		/// position: rowIds.StillOnMission = 47 reads Rows[47], the last of the 48 rows.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return row;
		}		
		
		#endregion
		
		#region PromptsDB Methods
		
		/// <summary>
		/// Static entry point; the first read triggers the one-time build of the table.
		/// </summary>
		public static PromptsDB Instance
			{
				get
				{
					return NestedPromptsDB.instance;
				}
			}	
		
		/// <summary>
		/// Same lookup as the typed GetGenRow, but returns the concrete PromptsDBRow, so callers
		/// need no cast.
		/// </summary>
		public PromptsDBRow GetRow(rowIds in_RowID)
		{
			PromptsDBRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return row;
		}		

		/// <summary>
		/// String form of GetRow; parsing and error handling match the string GetGenRow.
		/// </summary>
		public PromptsDBRow GetRow(string in_RowString)
		{
			PromptsDBRow row = null;
			try
			{
				row = Rows[(int)(rowIds)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		
		#endregion
		
		#region Private C'tor
		
		/// <summary>
		/// Builds every row once. The order of these Add calls is the contract: the nth call must
		/// describe the nth rowIds member and the nth rowNames entry, because lookups index Rows by
		/// enum value. A new prompt must go in at the same position in all three places, or every
		/// later lookup returns a neighbouring row.
		/// </summary>
		private PromptsDB()
		{
			// Each row passes an ID followed by nine text columns, and empty strings fill columns
			// with no text. In these C# literals, "\\n" is a backslash followed by an n, not a
			// line break. Placeholders such as {0} and {1} stay as written, and nothing in this
			// file replaces either of them.
			Rows.Add(new PromptsDBRow("Awesome", "AWESOME", "お見事", "TOLL", "FANTÁSTICO", "了不起", "FANTASTICO", "GÉNIAL", "대단합니다.", "INCRÍVEL"));
			Rows.Add(new PromptsDBRow("GainCoin", "You got {0} Hex Coins!", "ヘクスコインを\\n{0}個獲得した！", "", "", "", "", "", "헥스 동전{0}개를 얻었습니다.", ""));
			Rows.Add(new PromptsDBRow("GainCrystal", "You got {0} Hex Crystals!", "ヘクスクリスタルを\\n{0}個獲得した！", "", "", "", "", "", "헥스 크리스탈 {0}개를얻었습니다.", ""));
			Rows.Add(new PromptsDBRow("SpeedUpMissionDescription", "Use {0} Hex Crystals to instantly complete the mission?", "ヘクスクリスタルを\\n{0}個を使用して、\\nミッションを即時完了しますか？", "", "", "", "", "", "헥스 동전{0}개를 이용해 임무를\\n 즉시 완료하시겠습니까?", ""));
			Rows.Add(new PromptsDBRow("UhOh", "UH-OH", "やばい", "", "", "", "", "", "이런", ""));
			Rows.Add(new PromptsDBRow("InsufficientCrystalDescription", "It looks like you don't have enough crystals. Get more from the shop!", "クリスタルが足りないようです。\\nショップで購入して追加しよう！", "", "", "", "", "", "크리스탈이부족합니다. 상점에서 \\n더구입하세요!", ""));
			Rows.Add(new PromptsDBRow("MissionSuccess", "MISSION SUCCESS", "ミッション成功", "", "", "", "", "", "미션 성공", ""));
			Rows.Add(new PromptsDBRow("OneHeroRequired", "You must have at least one hero in the team", "チームには英雄が少なくとも\\n1人必要です", "", "", "", "", "", "팀에 영웅이최소 한 명있어야 합니다.", ""));
			Rows.Add(new PromptsDBRow("UnlockByLevel", "Reach level {0} to unlock this feature", "このフィーチャーはレベル\\n{0}でアンロックされます", "", "", "", "", "", "이 기능을 해제하려면 레벨 \\n{0}에 도달하세요.", ""));
			Rows.Add(new PromptsDBRow("UnlockByProgress", "Play the main story to unlock this feature", "このフィーチャーはメインス\\nトーリーをプレイするとアンロックされます", "", "", "", "", "", "이 기능을 해제하려면 메인 \\n스토리를플레이하세요.", ""));
			Rows.Add(new PromptsDBRow("NoStamina", "Not enough ENERGY.\\nDo you want to refill for {0} Hex Crystals?", "エネルギーが足りません。\\nヘクスクリスタル{0}個で充填しますか？", "", "", "", "", "", "에너지가 부족합니다.\\n 헥스 크리스탈 {0}개를충전하시겠습니까?", ""));
			Rows.Add(new PromptsDBRow("NoCoin", "Not enough Hex Coins. You can get more Hex Coins at the shop.", "ヘクスコインが足りません。\\nショップで追加のヘクスコイ\\nンを購入できます。", "", "", "", "", "", "헥스 동전이부족합니다. \\n상점에서 헥스 동전을 더얻을 수 있습니다.", ""));
			Rows.Add(new PromptsDBRow("NoCrystal", "Not enough Hex Crystals. You can get more Hex Crystals at the shop.", "ヘクスクリスタルが足りません。\\nショップで追加の\\nヘクスクリスタルを購入できます。", "", "", "", "", "", "헥스 크리스탈이 부족합니다. \\n상점에서 헥스 크리스탈을 더 \\n얻을 수 있습니다.", ""));
			Rows.Add(new PromptsDBRow("NoItems", "No more items to buy :(", "これ以上購入できません :(", "", "", "", "", "", "구입할 아이템이 더 이상없습니다. :(", ""));
			Rows.Add(new PromptsDBRow("NoLoot", "Not enough {0} :(", "{0}が足りません :(", "", "", "", "", "", "{0}이(가) 부족합니다. :(", ""));
			Rows.Add(new PromptsDBRow("NoCards", "Not enough {0} cards", "{0}カードが足りません", "", "", "", "", "", "{0} 카드가부족합니다.", ""));
			Rows.Add(new PromptsDBRow("NoSuper", "{0}'s SUPER SKILL isn't ready yet. Bounce your shots more to charge it up!", "{0}のスーパースキルはまだ\\n利用できません。チャージ\\nするにはショットをもっと\\nアップしてください！", "", "", "", "", "", "{0}의 슈퍼기술은 아직준비가 안 \\n되어 있습니다. 사격을 반동시켜\\n더 충전하세요!", ""));
			Rows.Add(new PromptsDBRow("Revive", "Revive using Hex Crystals?\\n\\nCost: {0}\\nOwn: {1}", "ヘクスクリスタルを使用して\\n蘇生しますか？\\n\\nコスト：{0}\\n所有数：{1}", "", "", "", "", "", "헥스 크리스탈로 부활하시겠습니까?\\n\\n비용: {0}\\n보유 중{1}", ""));
			Rows.Add(new PromptsDBRow("CollectCard", "Collect {0} cards to unlock\\n\\nYou can get more cards from the chests in the shop!", "アンロックするには{0}カード\\nを集めてください\\n\\nショップの箱でもっと\\nカードを手に入れることが\\nできます！", "", "", "", "", "", "카드 {0}장을모아 해제하세요.\\n\\n상점의 보물 상자에서 카드를 더\\n얻을수 있습니다!", ""));
			Rows.Add(new PromptsDBRow("HeroUnlocked", "{0} UNLOCKED!", "{0}をアンロックしました！", "", "", "", "", "", "{0} 해제!", ""));
			Rows.Add(new PromptsDBRow("DeployedMission", "{0}, {1} and {2} were deployed for the mission. I wonder what they'll bring home later.", "{0}、{1} と {2} がミッションに配置されました。\\n後で彼らが何を持ち帰るか楽しみです。", "", "", "", "", "", "{0}, {1}, {2} 이(가) 임무에 배치되었습니다. 무엇을 가져가게될지 궁금하군요.", ""));
			Rows.Add(new PromptsDBRow("EquippedTech", "Equipped {0}!", "{0}を装備済み！", "", "", "", "", "", "{0}을(를) 장착했습니다!", ""));
			Rows.Add(new PromptsDBRow("AdNotAvailable", "Ads are not available right now. Try again later.", "現在広告は利用できません。\\nあとでもう一度お試しください。", "", "", "", "", "", "지금 광고를사용할 수 없습니다. \\n나중에 다시 시도하세요.", ""));
			Rows.Add(new PromptsDBRow("AdSkipped", "Ads were skipped. The rewards are gone. :(", "広告がスキップされました。\\n報酬が失われました。:(", "", "", "", "", "", "광고를 건너뛰었습니다. 보상이\\n사라졌습니다. :(", ""));
			Rows.Add(new PromptsDBRow("AdFailed", "Ads failed to load. Try again later!", "広告の読み込みに失敗しました。\\nあとでもう一度お試しください！", "", "", "", "", "", "광고를 불러오지 못했습니다. \\n나중에다시 시도하세요!", ""));
			Rows.Add(new PromptsDBRow("NoFreeGift", "Your FREE GIFT is not ready yet. Try again later :)", "無料ギフトはまだ利用\\nできません。あとでもう一度\\nお試しください :)", "", "", "", "", "", "무료 선물이아직 준비되지 않았습니다.\\n나중에다시 시도하세요. :)", ""));
			Rows.Add(new PromptsDBRow("StaminaRefilled", "ENERGY refilled! Full speed ahead!", "エネルギーが充填されました！\\nフルスピード準備完了！", "", "", "", "", "", "에너지가 충전되었습니다! 최고\\n속도로 전진!", ""));
			Rows.Add(new PromptsDBRow("RateUs", "Rate Us", "評価をお願いします", "", "", "", "", "", "평가하기", ""));
			Rows.Add(new PromptsDBRow("RateUsDescription", "Enjoying War Pods? Let us know by rating our game :)", "War Podsをお楽しみいただい\\nていますか？ゲームを評価し\\nて満足度を教えてください :)", "", "", "", "", "", "War Pods를 재미있게즐기셨나요?\\n게임을 평가해서 알려주세요. :)", ""));
			Rows.Add(new PromptsDBRow("NoInternet", "It looks like we need the magic of the INTERNET for this. Check your connection.", "実行するにはインターネッ\\nトの魔力が必要なようです。\\n接続を確認してください。", "", "", "", "", "", "인터넷의 마법이 필요한것 같습니다.\\n연결을 확인하세요.", ""));
			Rows.Add(new PromptsDBRow("LevelToRankUp", "{0} needs to be at level {1} to rank up", "{0}がレベル{1}になるとランク\\nアップします", "", "", "", "", "", "{0}이(가) 랭크를 올리려면 레벨\\n{1}에 도달해야합니다.", ""));
			Rows.Add(new PromptsDBRow("UpdateApp", "Looks like you need to update the game before you can join the event. \\n\\nWould you like to update now?", "", "", "", "", "", "", "", ""));
			Rows.Add(new PromptsDBRow("GuestInfo", "\\nAre you sure you want to play as guest? Creating an account lets you play across devices.\\n\\nPress \"OK\" to continue as guest.\\n", "", "", "", "", "", "", "", ""));
			Rows.Add(new PromptsDBRow("GuestAccount", "Guest", "ゲスト", "", "", "", "", "", "게스트", ""));
			Rows.Add(new PromptsDBRow("TranslationUpdate", "The game will restart to apply the new language", "新しい言語を適用するには\\nゲームを再起動してください", "", "", "", "", "", "새 언어 적용후 게임이 다시\\n시작됩니다.", ""));
			Rows.Add(new PromptsDBRow("ArtifactUnlock", "Do you want to unlock {0} using {1} Medals?", "{1}メダルを使用して{0}を\\nアンロックしますか？", "", "", "", "", "", "메달 {1}개로{0}을(를)\\n해제하시겠습니까?", ""));
			Rows.Add(new PromptsDBRow("NewArtifact", "New Artifact", "新たなアーティファクト", "", "", "", "", "", "새 유물", ""));
			Rows.Add(new PromptsDBRow("AbortConfirm", "Are you sure you want to abort the mission?", "このミッションを中止しても\\nよいですか？", "", "", "", "", "", "정말로 임무를 취소하시겠습니까?", ""));
			Rows.Add(new PromptsDBRow("MissionAborted", "Mission Aborted", "ミッション中止", "", "", "", "", "", "임무 취소됨", ""));
			Rows.Add(new PromptsDBRow("AbortDone", "The team is back home!", "チームが帰還しました！", "", "", "", "", "", "팀이 돌아왔습니다!", ""));
			Rows.Add(new PromptsDBRow("NotLoggedIn", "Not Logged In", "ログインしていません", "", "", "", "", "", "로그인되지않음", ""));
			Rows.Add(new PromptsDBRow("InsufficientCardToMedal", "Not enough cards to exchange for medals", "メダル交換に十分なカード\\nがありません", "", "", "", "", "", "카드가 부족해 메달로\\n바꿀 수 없습니다.", ""));
			Rows.Add(new PromptsDBRow("SomethingWrong", "Something went wrong. Try again later :(", "エラーが発生しました。\\nあとでもう一度お試しください\\n何らかのエラーが発生しました。\\nあとでもう一度お試しください :(", "", "", "", "", "", "문제가 발생했습니다.\\n나중에 다시\\n시도하세요. :(문제가 발생했습니다.\\n나중에 다시 시도하세요. :(", ""));
			Rows.Add(new PromptsDBRow("UnstableConnection", "Try another connection and restart WarPods", "他の接続を試して、WarPods\\nを再起動してください", "", "", "", "", "", "연결을 확인하고WarPods를다시\\n시도하세요.", ""));
			Rows.Add(new PromptsDBRow("ServerError", "Looks like there's a problem with our servers. Try logging in again later", "サーバーに問題があるようです。\\nあとでもう一度ログインしてみてださい", "", "", "", "", "", "서버에 문제가 생겼습니다.\\n나중에다시 로그인하세요.", ""));
			Rows.Add(new PromptsDBRow("AuthFail", "{0} authentication failed. Try again later", "{0}の認証に失敗しました。\\nあとでもう一度お試しください", "", "", "", "", "", "{0} 인증에실패했습니다.\\n나중에다시 시도하세요.", ""));
			Rows.Add(new PromptsDBRow("NotEnoughShiftyCoins", "Not enough Shifty Coins", "シフティコインが足りません。", "", "", "", "", "", "시프티스 동전이부족합니다. ", ""));
			Rows.Add(new PromptsDBRow("StillOnMission", "{0} is still on a mission", "{0} がミッションに配置されました。", "", "", "", "", "", "{0} 이(가) 임무에 배치되었습니다.", ""));
		}
		
		#endregion
		
		#region Public var
		
		/// <summary>
		/// Names in the same order as rowIds and Rows, so rowNames[i] names Rows[i]; for example,
		/// rowNames[4] is "UhOh". None of the lookups here read this array.
		/// </summary>
		public string[] rowNames = {
			"Awesome", "GainCoin", "GainCrystal", "SpeedUpMissionDescription", "UhOh", "InsufficientCrystalDescription", "MissionSuccess", "OneHeroRequired", "UnlockByLevel", "UnlockByProgress", "NoStamina", "NoCoin", "NoCrystal", "NoItems", "NoLoot", "NoCards", "NoSuper", "Revive", "CollectCard", "HeroUnlocked", "DeployedMission", "EquippedTech", "AdNotAvailable", "AdSkipped", "AdFailed", "NoFreeGift", "StaminaRefilled", "RateUs", "RateUsDescription", "NoInternet", "LevelToRankUp", "UpdateApp", "GuestInfo", "GuestAccount", "TranslationUpdate", "ArtifactUnlock", "NewArtifact", "AbortConfirm", "MissionAborted", "AbortDone", "NotLoggedIn", "InsufficientCardToMedal", "SomethingWrong", "UnstableConnection", "ServerError", "AuthFail", "NotEnoughShiftyCoins", "StillOnMission"
		};
		
		/// <summary>
		/// Values run from 0 to 47 in declaration order and double as indexes into Rows. Reordering
		/// or inserting a member shifts every index after it.
		/// </summary>
		public enum rowIds
		{
			Awesome,
			GainCoin,
			GainCrystal,
			SpeedUpMissionDescription,
			UhOh,
			InsufficientCrystalDescription,
			MissionSuccess,
			OneHeroRequired,
			UnlockByLevel,
			UnlockByProgress,
			NoStamina,
			NoCoin,
			NoCrystal,
			NoItems,
			NoLoot,
			NoCards,
			NoSuper,
			Revive,
			CollectCard,
			HeroUnlocked,
			DeployedMission,
			EquippedTech,
			AdNotAvailable,
			AdSkipped,
			AdFailed,
			NoFreeGift,
			StaminaRefilled,
			RateUs,
			RateUsDescription,
			NoInternet,
			LevelToRankUp,
			UpdateApp,
			GuestInfo,
			GuestAccount,
			TranslationUpdate,
			ArtifactUnlock,
			NewArtifact,
			AbortConfirm,
			MissionAborted,
			AbortDone,
			NotLoggedIn,
			InsufficientCardToMedal,
			SomethingWrong,
			UnstableConnection,
			ServerError,
			AuthFail,
			NotEnoughShiftyCoins,
			StillOnMission

		};
		
		/// <summary>
		/// Filled by the constructor. Because it is a public List, any code holding Instance can
		/// add, remove or reorder rows and so break the mapping from enum value to position.
		/// </summary>
		public List<PromptsDBRow> Rows = new List<PromptsDBRow>();
		
		#endregion
		
	};
}
