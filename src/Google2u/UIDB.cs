using System;
using System.Collections.Generic;
using UnityEngine;

// Warning disables:
#pragma warning disable 168

namespace Google2u
{
  /// <summary>
  /// The only constructor is private, so the object reached through Instance is the one the program
  /// works with. Rows and rowNames are public fields, so any code holding that object can change
  /// them. An edit that reorders, inserts or removes rows without the same change to rowIds makes
  /// every lookup below return the wrong entry.
  /// </summary>
  public sealed class UIDB : IGoogle2uDB
  {
    // ========================================================================================
    // Enumerations
    // ----------------------------------------------------------------------------------------

    public enum rowIds
    {
      /// <summary>
      /// Members take the default values 0, 1, 2 and so on in declaration order, so Ok is 0 and No
      /// is 1. Each value doubles as the index of the matching UIDBRow in Rows, and rowNames lists
      /// the same names in the same order. A new member therefore has to go in at the same position
      /// in all three places.
      /// </summary>
      Ok,
      No,
      Next,
      Back,
      Play,
      Continue,
      On,
      Off,
      QuitGame,
      /// <summary>
      /// Counting from Ok at 0, Settings is 9, so GetRow(rowIds.Settings) reads Rows[9], the tenth
      /// Rows.Add call in the constructor.
      /// </summary>
      Settings,
      MainHub,
      GalacticMap,
      Artifact,
      Loot,
      Tech,
      Vault,
      Shop,
      CombatTeam,
      Level,
      Mission,
      MissionControl,
      Completed,
      MissionSuccess,
      MissionFailed,
      HexCoins,
      HexCrystals,
      EXP,
      Maxed,
      Unknown,
      TechHeal,
      TechBoom,
      TechPlasma,
      TechShield,
      Tier,
      Chapter,
      BeatLevel,
      Locked,
      ChapterLockDescription,
      Chapters,
      Energy,
      MaxEnergy,
      ItemsLeft,
      CardRefresh,
      /// <summary>
      /// Common, Rare, Epic and Legendary hold the consecutive values 43 to 46, and their rows sit
      /// at the same four consecutive indexes.
      /// </summary>
      Common,
      Rare,
      Epic,
      Legendary,
      BuyCardsTo,
      BuyLootTo,
      BuyToUnlock,
      /// <summary>
      /// The numbered InAppCoin and InAppCrystal members each get their own row of pack-name text;
      /// the digit is part of the name only, and the enum value still comes from position, so
      /// InAppCoin0 is 50.
      /// </summary>
      InAppCoin0,
      InAppCoin1,
      InAppCoin2,
      InAppCrystal0,
      InAppCrystal1,
      InAppCrystal2,
      InAppCrystal3,
      InAppCrystal4,
      InAppCrystal5,
      LevelUp,
      RankUp,
      Collection,
      Reward,
      QuickLoot,
      Episode,
      EventDescription,
      Victory,
      Defeated,
      Unlock,
      Select,
      Selected,
      NewMission,
      LevelRequired,
      /// <summary>
      /// Easy, Normal and Hard are the consecutive values 73, 74 and 75.
      /// </summary>
      Easy,
      Normal,
      Hard,
      TechInfo,
      TechInfoDetails,
      LevelInfoDetails,
      LevelInfoDetailsMaxed,
      EnableCloud,
      CloudEnabled,
      EndlessMode,
      /// <summary>
      /// Prize01 to Prize07 line up by suffix with Rank01 to Rank07 further down. Prize01's text
      /// speaks of the grand champion and Rank01's reads Grand Prize, and so on down to the
      /// participation entries at 07.
      /// </summary>
      Prize01,
      Prize02,
      Prize03,
      Prize04,
      Prize05,
      Prize06,
      Prize07,
      MailboxItem,
      Rank,
      EventEnd,
      Rank01,
      Rank02,
      Rank03,
      Rank04,
      Rank05,
      Rank06,
      Rank07,
      FirstPlace,
      SpecialOfferTime,
      UpdateNow,
      EventEnded,
      Delivery,
      TaskRefresh,
      ShiftyShopInfo,
      ExitGame,
      ExitGameDescription,
      WaitAMoment,
      SavingGame,
      DevGiftThanks,
      DevGiftSorry,
      ChallengeLevel,
      Credits,
      RateUs,
      SendFeedback,
      ReplayIntro,
      RestorePurchases,
      PrivacyPolicy,
      ResetData,
      MoreGames,
      HowToPlay,
      TechBonus,
      Requirements,
      Chests,
      ProbabilityInfo,
      HeroCardProbability,
      PodBankInfo,
      BestValue,
      Cards,
      TapToOpen,
      SpecialOffer,
      LifeTimeDeal,
      Upgrade,
      ArtifactPower,
      ArtifactInfo,
      Information,
      NextAd,
      NextGift,
      DailyTask,
      NewTask,
      StarterPack,
      FreeCoins,
      ClaimNow,
      MissionReady,
      MissionComplete,
      Duration,
      MissionTeam,
      Setup,
      Abort,
      MissionInstruction,
      SuccessRate,
      MissionSkills,
      Deploy,
      TapToSpeedUp,
      Power,
      Hp,
      Color,
      Combat,
      Intel,
      Support,
      Medic,
      Quantity,
      Rarity,
      Skip,
      EndMission,
      Day,
      UntilNextReward,
      DailyReward,
      MissionLog,
      Assign,
      Stats,
      InTeam,
      OnMission,
      ComingSoon,
      OpenChestToUnlock,
      Profile,
      Family,
      Abilities,
      Damage,
      Shots,
      Defense,
      MaxLevel,
      NextMaxLevel,
      LevelPreview,
      Elemental,
      Resistance,
      /// <summary>
      /// Burn through Panic form a run of eight consecutive values, 188 to 195, matching eight
      /// consecutive rows.
      /// </summary>
      Burn,
      Acid,
      Cryo,
      Shock,
      Stasis,
      Hack,
      Decay,
      Panic,
      SpecialEvent,
      OfferEndsIn,
      Ultimate,
      OfferIncludes,
      ShiftyShop,
      PowerBonus,
      Previous,
      Difficulty,
      SpeedUp,
      MailboxIsEmpty,
      Initializing,
      Loading,
      Finalizing,
      PlayAsGuest,
      GameCenter,
      GoogleAccount,
      CreateLogin,
      TaskCompleted,
      Busy,
      Notification,
      Prizes,
      Leaderboard,
      Score,
      BestScore,
      TapToContinue,
      ToBeContinued,
      UniversePaused,
      Resume,
      TotalDamage,
      TryAgain,
      Retreat,
      Menu,
      ClaimRewards,
      SkipTurn,
      Undiscovered,
      GetMoreLoot,
      CannotGoBackTutorial,
      Confirm,
      Purchase,
      NewItems,
      Purchased,
      /// <summary>
      /// ActivateNow is the last member with value 237, one less than the 238 rows the constructor
      /// adds. A member appended after it needs a row appended after the last Rows.Add.
      /// </summary>
      ActivateNow,
    }

    // ========================================================================================
    // Members
    // ----------------------------------------------------------------------------------------

    // Row names
    public string[] rowNames = new string[]
    {
      "Ok", "No", "Next", "Back", "Play", "Continue", "On", "Off", "QuitGame", "Settings",
      "MainHub", "GalacticMap", "Artifact", "Loot", "Tech", "Vault", "Shop", "CombatTeam", "Level", "Mission",
      "MissionControl", "Completed", "MissionSuccess", "MissionFailed", "HexCoins", "HexCrystals", "EXP", "Maxed", "Unknown", "TechHeal",
      "TechBoom", "TechPlasma", "TechShield", "Tier", "Chapter", "BeatLevel", "Locked", "ChapterLockDescription", "Chapters", "Energy",
      "MaxEnergy", "ItemsLeft", "CardRefresh", "Common", "Rare", "Epic", "Legendary", "BuyCardsTo", "BuyLootTo", "BuyToUnlock",
      "InAppCoin0", "InAppCoin1", "InAppCoin2", "InAppCrystal0", "InAppCrystal1", "InAppCrystal2", "InAppCrystal3", "InAppCrystal4", "InAppCrystal5", "LevelUp",
      "RankUp", "Collection", "Reward", "QuickLoot", "Episode", "EventDescription", "Victory", "Defeated", "Unlock", "Select",
      "Selected", "NewMission", "LevelRequired", "Easy", "Normal", "Hard", "TechInfo", "TechInfoDetails", "LevelInfoDetails", "LevelInfoDetailsMaxed",
      "EnableCloud", "CloudEnabled", "EndlessMode", "Prize01", "Prize02", "Prize03", "Prize04", "Prize05", "Prize06", "Prize07",
      "MailboxItem", "Rank", "EventEnd", "Rank01", "Rank02", "Rank03", "Rank04", "Rank05", "Rank06", "Rank07",
      "FirstPlace", "SpecialOfferTime", "UpdateNow", "EventEnded", "Delivery", "TaskRefresh", "ShiftyShopInfo", "ExitGame", "ExitGameDescription", "WaitAMoment",
      "SavingGame", "DevGiftThanks", "DevGiftSorry", "ChallengeLevel", "Credits", "RateUs", "SendFeedback", "ReplayIntro", "RestorePurchases", "PrivacyPolicy",
      "ResetData", "MoreGames", "HowToPlay", "TechBonus", "Requirements", "Chests", "ProbabilityInfo", "HeroCardProbability", "PodBankInfo", "BestValue",
      "Cards", "TapToOpen", "SpecialOffer", "LifeTimeDeal", "Upgrade", "ArtifactPower", "ArtifactInfo", "Information", "NextAd", "NextGift",
      "DailyTask", "NewTask", "StarterPack", "FreeCoins", "ClaimNow", "MissionReady", "MissionComplete", "Duration", "MissionTeam", "Setup",
      "Abort", "MissionInstruction", "SuccessRate", "MissionSkills", "Deploy", "TapToSpeedUp", "Power", "Hp", "Color", "Combat",
      "Intel", "Support", "Medic", "Quantity", "Rarity", "Skip", "EndMission", "Day", "UntilNextReward", "DailyReward",
      "MissionLog", "Assign", "Stats", "InTeam", "OnMission", "ComingSoon", "OpenChestToUnlock", "Profile", "Family", "Abilities",
      "Damage", "Shots", "Defense", "MaxLevel", "NextMaxLevel", "LevelPreview", "Elemental", "Resistance", "Burn", "Acid",
      "Cryo", "Shock", "Stasis", "Hack", "Decay", "Panic", "SpecialEvent", "OfferEndsIn", "Ultimate", "OfferIncludes",
      "ShiftyShop", "PowerBonus", "Previous", "Difficulty", "SpeedUp", "MailboxIsEmpty", "Initializing", "Loading", "Finalizing", "PlayAsGuest",
      "GameCenter", "GoogleAccount", "CreateLogin", "TaskCompleted", "Busy", "Notification", "Prizes", "Leaderboard", "Score", "BestScore",
      "TapToContinue", "ToBeContinued", "UniversePaused", "Resume", "TotalDamage", "TryAgain", "Retreat", "Menu", "ClaimRewards", "SkipTurn",
      "Undiscovered", "GetMoreLoot", "CannotGoBackTutorial", "Confirm", "Purchase", "NewItems", "Purchased", "ActivateNow"
    };

    // Rows
    public List<UIDBRow> Rows = new List<UIDBRow>();

    /// <summary>
    /// Runs once, from the static field initializer in NestedUIDB. Each Rows.Add appends to the end
    /// of the list, so the position of a call, not the key string passed to it, decides which enum
    /// value reaches that row.
    /// </summary>
    private UIDB()
    {
      // The first argument is the row key, equal to the enum member name. The nine that follow
      // hold the text in a fixed column order across all rows, which the fully filled rows show as
      // English, Japanese, German, Spanish, Chinese, Italian, French, Korean and Portuguese.
      Rows.Add(new UIDBRow("Ok", "OK", "OK", "OKAY", "VALE", "确定", "OK", "OUI", "예", "OK"));
      Rows.Add(new UIDBRow("No", "NO", "いいえ", "NEIN", "NO", "否", "NO", "NON", "아니요", "NÃO"));
      Rows.Add(new UIDBRow("Next", "NEXT", "次へ", "WEITER", "SIGUIENTE", "下一个", "AVANTI", "SUIVANT", "다음", "SEGUINTE"));
      Rows.Add(new UIDBRow("Back", "BACK", "戻る", "ZURÜCK", "ATRÁS", "返回", "INDIETRO", "RETOUR", "뒤로", "ANTERIOR"));
      Rows.Add(new UIDBRow("Play", "PLAY", "プレイ", "SPIELEN", "JUGAR", "游戏", "GIOCA", "JOUER", "플레이", "JOGAR"));
      Rows.Add(new UIDBRow("Continue", "CONTINUE", "続行", "FORTFAHREN", "CONTINUAR", "继续", "CONTINUA", "CONTINUER", "계속하기", "CONTINUAR"));
      Rows.Add(new UIDBRow("On", "ON", "オン", "AN", "ACTIVADA", "打开", "ON", "ACTIVER", "켜기", "ATIVADO"));
      Rows.Add(new UIDBRow("Off", "OFF", "オフ", "AUS", "DESACTIVADA", "关闭", "OFF", "DÉSACTIVER", "끄기", "DESATIVADO"));
      Rows.Add(new UIDBRow("QuitGame", "QUIT", "ゲームを終了する", "SPIEL VERLASSEN", "SALIR DEL JUEGO", "退出游戏", "GIOCO EXIT", "QUITTER LE JEU", "나가기", "SAIR DO JOGO"));
      Rows.Add(new UIDBRow("Settings", "SETTINGS", "設定", "EINSTELLUNGEN", "AJUSTES", "设置", "IMPOSTAZIONI", "PARAMÈTRES", "설정", "DEFINIÇÕES"));
      // Rows like this one fill only the second column and pass empty strings for the other eight.
      // Many later rows fill only the second, third and ninth columns.
      Rows.Add(new UIDBRow("MainHub", "HOME", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("GalacticMap", "MAP", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("Artifact", "ARTIFACT", "アーティファクト", "", "", "", "", "", "유물", ""));
      Rows.Add(new UIDBRow("Loot", "LOOT", "戦利品", "", "", "", "", "", "전리품", ""));
      Rows.Add(new UIDBRow("Tech", "TECH", "技術", "", "", "", "", "", "기술", ""));
      Rows.Add(new UIDBRow("Vault", "VAULT", "宝物庫", "", "", "", "", "", "금고", ""));
      Rows.Add(new UIDBRow("Shop", "SHOP", "ショップ", "", "", "", "", "", "상점", ""));
      Rows.Add(new UIDBRow("CombatTeam", "COMBAT TEAM", "戦闘チーム", "", "", "", "", "", "전투 팀", ""));
      Rows.Add(new UIDBRow("Level", "Level", "レベル", "Stufe", "Nivel", "等级", "Livello", "Niveau", "레벨", "Nível"));
      Rows.Add(new UIDBRow("Mission", "MISSION", "ミッション", "", "", "", "", "", "임무", ""));
      Rows.Add(new UIDBRow("MissionControl", "MISSION CONTROL", "ミッション操作", "", "", "", "", "", "임무 제어", ""));
      Rows.Add(new UIDBRow("Completed", "COMPLETED", "完了", "", "", "", "", "", "완료함", ""));
      Rows.Add(new UIDBRow("MissionSuccess", "MISSION SUCCESS", "ミッション成功", "", "", "", "", "", "미션 성공", ""));
      Rows.Add(new UIDBRow("MissionFailed", "MISSION FAILED", "ミッション失敗", "", "", "", "", "", "미션 실패", ""));
      Rows.Add(new UIDBRow("HexCoins", "Hex Coins", "ヘクスコイン", "", "", "", "", "", "헥스 코인", ""));
      Rows.Add(new UIDBRow("HexCrystals", "Hex Crystals", "ヘクスクリスタル", "", "", "", "", "", "헥스 크리스탈", ""));
      Rows.Add(new UIDBRow("EXP", "EXP", "EXP", "", "", "", "", "", "EXP", ""));
      Rows.Add(new UIDBRow("Maxed", "MAXED", "最大", "", "", "", "", "", "최대", ""));
      Rows.Add(new UIDBRow("Unknown", "UNKNOWN", "不明", "", "", "", "", "", "알 수 없음", ""));
      Rows.Add(new UIDBRow("TechHeal", "HEAL PWR", "治癒パワー", "", "", "", "", "", "치유 파워", ""));
      Rows.Add(new UIDBRow("TechBoom", "BOOM PWR", "ボムパワー", "", "", "", "", "", "붐 파워", ""));
      Rows.Add(new UIDBRow("TechPlasma", "PLASMA PWR", "プラズマパワー", "", "", "", "", "", "플라스마 파워", ""));
      Rows.Add(new UIDBRow("TechShield", "SHIELD PWR", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("Tier", "TIER", "階級", "", "", "", "", "", "티어", ""));
      Rows.Add(new UIDBRow("Chapter", "Chapter", "チャプター", "", "", "", "", "", "챕터", ""));
      // {0} is a composite format item, so this text expects a value from string.Format or a
      // similar call. Formatting it with 12 yields "Beat the level in less than 12 turns for the
      // next star".
      Rows.Add(new UIDBRow("BeatLevel", "Beat the level in less than {0} turns for the next star", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("Locked", "Locked", "ロック中", "", "", "", "", "", "잠김", ""));
      Rows.Add(new UIDBRow("ChapterLockDescription", "Not enough stars to unlock", "アンロックするには星が足りません", "", "", "", "", "", "해제하기에는 별이부족합니다.", ""));
      Rows.Add(new UIDBRow("Chapters", "Chapters", "チャプター", "", "", "", "", "", "챕터", ""));
      Rows.Add(new UIDBRow("Energy", "Energy", "エネルギー", "", "", "", "", "", "에너지", ""));
      Rows.Add(new UIDBRow("MaxEnergy", "Max Energy", "最大エネルギー", "", "", "", "", "", "최대 에너지", ""));
      // Each language places {0} in its own word order while keeping the same index, so one
      // argument list works for every column: 3 gives "3 left" in the English column.
      Rows.Add(new UIDBRow("ItemsLeft", "{0} left", "残り{0}", "", "", "", "", "", "{0} 남음", ""));
      // Also one format item, filled with whatever time text the caller passes.
      Rows.Add(new UIDBRow("CardRefresh", "Cards refresh in {0}", "カード更新まで{0}", "", "", "", "", "", "카드 갱신: {0}", ""));
      Rows.Add(new UIDBRow("Common", "Common", "コモン", "", "", "", "", "", "일반", ""));
      Rows.Add(new UIDBRow("Rare", "Rare", "レア", "", "", "", "", "", "희귀", ""));
      Rows.Add(new UIDBRow("Epic", "Epic", "エピック", "", "", "", "", "", "영웅", ""));
      Rows.Add(new UIDBRow("Legendary", "Legendary", "レジェンド", "", "", "", "", "", "전설", ""));
      Rows.Add(new UIDBRow("BuyCardsTo", "Buy cards to level up your heroes", "カードを購入して英雄をレベルアップ", "", "", "", "", "", "히어로 레벨을 올리려면 카드를 구입하세요.", ""));
      Rows.Add(new UIDBRow("BuyLootTo", "Buy loot to upgrade tech and rank up your heroes", "戦利品を購入して技術をアップグレードし、 英雄をランクアップ", "", "", "", "", "", "기술을 업그레이드하고 영웅 등급을 올리려면 전리품을 사세요.", ""));
      Rows.Add(new UIDBRow("BuyToUnlock", "Buy to unlock", "購入してアンロック", "", "", "", "", "", "해제하려면 구입", ""));
      Rows.Add(new UIDBRow("InAppCoin0", "Handful of Coins", "一握りのコイン", "", "", "", "", "", "동전 한 줌", ""));
      Rows.Add(new UIDBRow("InAppCoin1", "Chest of Coins", "コインの箱", "", "", "", "", "", "동전 상자", ""));
      Rows.Add(new UIDBRow("InAppCoin2", "Vault of Coins", "コインの宝物庫", "", "", "", "", "", "동전 금고", ""));
      Rows.Add(new UIDBRow("InAppCrystal0", "Handful of Crystals", "一握りのクリスタル", "", "", "", "", "", "크리스탈 한 줌", ""));
      Rows.Add(new UIDBRow("InAppCrystal1", "Bag of Crystals", "クリスタルの袋", "", "", "", "", "", "크리스탈 한 아름", ""));
      Rows.Add(new UIDBRow("InAppCrystal2", "Bucket of Crystals", "クリスタルのバケツ", "", "", "", "", "", "크리스탈 한 통", ""));
      Rows.Add(new UIDBRow("InAppCrystal3", "Crate of Crystals", "クリスタルの木箱", "", "", "", "", "", "크리스탈 한 상자", ""));
      Rows.Add(new UIDBRow("InAppCrystal4", "Chest of Crystals", "クリスタルの箱", "", "", "", "", "", "크리스탈 보물 상자", ""));
      Rows.Add(new UIDBRow("InAppCrystal5", "Vault of Crystals", "クリスタルの宝物庫", "", "", "", "", "", "크리스탈 금고", ""));
      Rows.Add(new UIDBRow("LevelUp", "LEVEL UP", "レベルアップ", "", "", "", "", "", "레벨 업", ""));
      Rows.Add(new UIDBRow("RankUp", "RANK UP", "ランクアップ", "", "", "", "", "", "랭크 업", ""));
      Rows.Add(new UIDBRow("Collection", "COLLECTION", "コレクション", "", "", "", "", "", "콜렉션", ""));
      Rows.Add(new UIDBRow("Reward", "Reward", "報酬", "Belohnung", "Recompensa", "奖励", "Premio", "Récompense", "보상", "Recompensa"));
      Rows.Add(new UIDBRow("QuickLoot", "Quick", "クイック", "", "", "", "", "", "빠르게", ""));
      Rows.Add(new UIDBRow("Episode", "Episode", "エピソード", "", "", "", "", "", "에피소드", ""));
      Rows.Add(new UIDBRow("EventDescription", "Battle. Earn {0}. Buy rare loot!", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("Victory", "Victory", "勝利", "", "", "", "", "", "승리", ""));
      Rows.Add(new UIDBRow("Defeated", "Defeated", "敗北", "", "", "", "", "", "패배", ""));
      Rows.Add(new UIDBRow("Unlock", "Unlock", "アンロック", "", "", "", "", "", "해제", ""));
      Rows.Add(new UIDBRow("Select", "Select", "選択", "", "", "", "", "", "선택", ""));
      Rows.Add(new UIDBRow("Selected", "Selected", "選択済み", "", "", "", "", "", "선택함", ""));
      Rows.Add(new UIDBRow("NewMission", "NEW MISSION", "新たなミッション", "", "", "", "", "", "새 임무", ""));
      // Formatting with 5 gives "LVL 5 REQUIRED". The Japanese column puts the number at the end
      // of the phrase, but it still reads argument {0}.
      Rows.Add(new UIDBRow("LevelRequired", "LVL {0} REQUIRED", "必要レベル{0}", "", "", "", "", "", "LVL {0} 필요함", ""));
      Rows.Add(new UIDBRow("Easy", "Easy", "イージー", "", "", "", "", "", "쉬움", ""));
      Rows.Add(new UIDBRow("Normal", "Normal", "ノーマル", "", "", "", "", "", "보통", ""));
      Rows.Add(new UIDBRow("Hard", "Hard", "ハード", "", "", "", "", "", "어려움", ""));
      Rows.Add(new UIDBRow("TechInfo", "Tech Info", "技術情報", "", "", "", "", "", "기술 정보", ""));
      // The doubled backslash in these C# literals stores a backslash followed by the letter n,
      // not a newline character. The text therefore holds those two characters wherever a line
      // break is meant. There are four format items: {0} for the per-tech boost and {1} to {3} for
      // the three bonuses. A formatting call that passes fewer than four arguments makes
      // string.Format throw FormatException.
      Rows.Add(new UIDBRow("TechInfoDetails", "\\nUpgrade a TECH to level 20 for a {0}% global power boost each.\\n\\nLife Tech Bonus : +{1}%\\nBoom Tech Bonus : +{2}%\\nPlasma Tech Bonus : +{3}%\\n", "\\n技術をレベル20までアップグレードして、 それぞれのパワーを{0}% で全体的に強化しよう。\\n\\nライフ技術ボーナス：+{1}%\\nボム技術ボーナス：+{2}%\\nプラズマ技術ボーナス：+{3}%\\n", "", "", "", "", "", "\\n각각 {0}% 글로벌파워 부스트로 기술을 레벨 20까지 업그레이드하세요.\\n\\n생명 기술 보너스 : +{1}%\\n붐 기술 보너스 : +{2}%\\n플라스마 기술 보너스 : +{3}%\\n", ""));
      // {0} carries the next reward text and {1}/{2} render as a fraction of experience. Arguments
      // "100 Coins", 150, 300 produce a Current EXP line of 150/300.
      Rows.Add(new UIDBRow("LevelInfoDetails", "\\nNext Reward\\n{0}\\n\\nCurrent EXP\\n{1}/{2}\\n\\nLevel up to unlock more missions, coins, crystals and more!\\n", "\\n次の報酬\\n{0}\\n\\n現在のEXP\\n{1}/{2}\\n\\nレベルアップしてミッションやコイン、 クリスタルその他をさらにアンロック！\\n", "", "", "", "", "", "\\n다음 보상\\n{0}\\n\\n현재EXP\\n{1}/{2}\\n\\n더많은 임무, 동전, 크리스탈 등등을 해제하려면 레벨을 올리세요!\\n", ""));
      // Contains no format items, so it can be shown without formatting. The braces-free ":D" is
      // plain text.
      Rows.Add(new UIDBRow("LevelInfoDetailsMaxed", "\\nCongratulations, Captain!\\n\\nYour level is maxed out :D\\n", "\\nおめでとう、隊長！\\n\\n最大レベルに到達しました :D\\n", "", "", "", "", "", "\\n축하합니다, 대장!\\n\\n최대 레벨에도달했습니다. :D\\n", ""));
      Rows.Add(new UIDBRow("EnableCloud", "Enable Cloud Save", "クラウド保存を有効化", "", "", "", "", "", "클라우드 저장 허용", ""));
      Rows.Add(new UIDBRow("CloudEnabled", "Cloud Save Enabled", "クラウド保存有効", "", "", "", "", "", "클라우드 저장 허용됨", ""));
      Rows.Add(new UIDBRow("EndlessMode", "Endless Mode", "エンドレスモード", "", "", "", "", "", "무한 모드", ""));
      // The seven prize messages use no format items; the tier thresholds 10, 50, 100, 500 and
      // 1,000 are written into the text itself.
      Rows.Add(new UIDBRow("Prize01", "CONGRATULATIONS!\\nYou were the Grand Champion in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジのグランドチャンピオンになりました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지의 그랜드 챔피언이 되었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize02", "CONGRATULATIONS!\\nYou were the Top 10 in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジの上位10位に入りました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지에서 10등 안에 들었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize03", "CONGRATULATIONS!\\nYou were the Top 50 in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジの上位50位に入りました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지에서 50등 안에 들었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize04", "CONGRATULATIONS!\\nYou were the Top 100 in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジの上位100位に入りました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지에서 100등안에 들었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize05", "CONGRATULATIONS!\\nYou were the Top 500 in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジの上位500位に入りました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지에서 500등안에 들었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize06", "CONGRATULATIONS!\\nYou were the Top 1,000 in the Domination Challenge. Check out your prize!", "おめでとう！\\n制圧チャレンジの上位1,000位に入りました。 賞品を見てみよう！", "", "", "", "", "", "축하합니다!\\n지배챌린지에서 1,000등안에 들었습니다. 보상을 확인하세요!", ""));
      Rows.Add(new UIDBRow("Prize07", "Thank you for joining the Domination Challenge. Check out your prize!", "制圧チャレンジに参加してくれてありがとう。 賞品を見てみよう！", "", "", "", "", "", "지배 챌린지에 참가해주셔서 감사합니다. 보상을 확인하세요!", ""));
      // One format item for the package contents. The Korean column keeps a particle choice in
      // parentheses next to {0} because it cannot know the inserted word.
      Rows.Add(new UIDBRow("MailboxItem", "A package containing some {0}. Claim it now!", "{0}が入っています。今すぐ受け取ろう！", "", "", "", "", "", "{0}을(를) 포함한 패키지입니다. 지금 수령하세요!", ""));
      Rows.Add(new UIDBRow("Rank", "Rank", "ランク", "", "", "", "", "", "랭크", ""));
      // Four format items in the order days, hours, minutes, seconds: arguments 1, 2, 3, 4 give
      // "Event ends in 1d 2h 3m 4s". The Japanese and Korean columns keep the same item numbers in
      // their own phrasing.
      Rows.Add(new UIDBRow("EventEnd", "Event ends in {0}d {1}h {2}m {3}s", "イベント終了まであと{0}日と{1}時間{2}分{3}秒", "", "", "", "", "", "{0}일 {1}시간 {2}분{3}초 후 이벤트 종료", ""));
      Rows.Add(new UIDBRow("Rank01", "Grand Prize", "最高賞品", "", "", "", "", "", "상품", ""));
      Rows.Add(new UIDBRow("Rank02", "Top 10", "トップ10", "", "", "", "", "", "10위권", ""));
      Rows.Add(new UIDBRow("Rank03", "Top 50", "トップ50", "", "", "", "", "", "50위권", ""));
      Rows.Add(new UIDBRow("Rank04", "Top 100", "トップ100", "", "", "", "", "", "100위권", ""));
      Rows.Add(new UIDBRow("Rank05", "Top 500", "トップ500", "", "", "", "", "", "500위권", ""));
      Rows.Add(new UIDBRow("Rank06", "Top 1,000", "トップ1,000", "", "", "", "", "", "1,000위권", ""));
      Rows.Add(new UIDBRow("Rank07", "Participation", "参加", "", "", "", "", "", "참가", ""));
      Rows.Add(new UIDBRow("FirstPlace", "First Place", "1位", "", "", "", "", "", "1위", ""));
      // Uses the same four-item layout as EventEnd, so the same day, hour, minute and second
      // arguments fit both.
      Rows.Add(new UIDBRow("SpecialOfferTime", "Special Offer ends in {0}d {1}h {2}m {3}s", "スペシャルオファー終了まであと {0}日と{1}時間{2}分{3}秒", "", "", "", "", "", "{0}일 {1}시간 {2}분{3}초 후 특별 제안종료", ""));
      Rows.Add(new UIDBRow("UpdateNow", "Update Now", "今すぐアップデート", "", "", "", "", "", "지금 업데이트", ""));
      Rows.Add(new UIDBRow("EventEnded", "Event Ended", "イベント終了", "", "", "", "", "", "이벤트 종료", ""));
      Rows.Add(new UIDBRow("Delivery", "A package has been delivered to your mailbox. We hope you enjoy your purchase! :D", "パッケージがメールボックスに届いています。\\n購入アイテムをお楽しみください！:D", "", "", "", "", "", "패키지가 우편함에배달되었습니다. 구입 내역을 즐겨주시기 바랍니다! :D", ""));
      // Has no format item, so a time value is not inserted into this text by formatting.
      Rows.Add(new UIDBRow("TaskRefresh", "until task refreshes", "でタスク更新", "", "", "", "", "", ": 임무 갱신까지", ""));
      Rows.Add(new UIDBRow("ShiftyShopInfo", "Select an item to know more", "アイテムを選択して詳細を表示", "", "", "", "", "", "알고 싶은 아이템을선택하세요.", ""));
      Rows.Add(new UIDBRow("ExitGame", "Exit Game?", "ゲーム終了？", "", "", "", "", "", "게임에서 나가시겠습니까?", ""));
      Rows.Add(new UIDBRow("ExitGameDescription", "Do you want to exit the game?", "ゲームを終了しますか？", "", "", "", "", "", "정말 게임에서 나가시겠습니까?", ""));
      Rows.Add(new UIDBRow("WaitAMoment", "Wait A Moment", "お待ちください", "", "", "", "", "", "잠시만 기다려주세요.", ""));
      Rows.Add(new UIDBRow("SavingGame", "The game will quit after saving your data. See ya soon!", "ゲームはデータを保存してから終了します。 またね！", "", "", "", "", "", "데이터가 저장된 후게임이 종료됩니다. 또 봐요!", ""));
      Rows.Add(new UIDBRow("DevGiftThanks", "THANK YOU!\\nWe'd like to express our thanks for your contributions recently. Check out your gift!", "ありがとうございます！\\nあなたの貢献に感謝します。 お礼のギフトをご覧ください！", "", "", "", "", "", "감사합니다!\\n최근기여해주신 것에 대해 감사의 뜻을 전하고 싶습니다.  선물을확인하세요!", ""));
      Rows.Add(new UIDBRow("DevGiftSorry", "OOPS!\\nSorry for the recent inconvenience. We hope this gift will make up for our mistakes.", "申し訳ありません！\\nご迷惑をおかけしました。 お詫びの印としてこのギフトをお受け取り下さい。", "", "", "", "", "", "이런!\\n최근 불편을드려 죄송합니다. 이선물로 실수를 만회하고 싶습니다.", ""));
      Rows.Add(new UIDBRow("ChallengeLevel", "Challenge Level", "チャレンジレベル", "", "", "", "", "", "도전 레벨", ""));
      Rows.Add(new UIDBRow("Credits", "CREDITS", "クレジット", "MITWIRKENDE", "CRÉDITOS", "积分", "RICONOSCIMENTI", "CRÉDITS", "크레딧", "CRÉDITOS"));
      Rows.Add(new UIDBRow("RateUs", "RATE US", "評価を お願いします", "", "", "", "", "", "평가하기", ""));
      Rows.Add(new UIDBRow("SendFeedback", "SEND FEEDBACK", "フィードバックを送信", "", "", "", "", "", "피드백 전송", ""));
      Rows.Add(new UIDBRow("ReplayIntro", "REPLAY INTRO", "イントロをリプレイ", "", "", "", "", "", "인트로 다시 재생", ""));
      Rows.Add(new UIDBRow("RestorePurchases", "RESTORE PURCHASES", "購入を復元", "KÄUFE WIEDERHERSTELLEN", "RESTAURAR LAS COMPRAS", "恢复购买物品", "RIPRISTINA ACQUISTI", "RESTAURER LES ACHATS", "구입 복구", "REPOR COMPRAS"));
      Rows.Add(new UIDBRow("PrivacyPolicy", "PRIVACY POLICY", "プライバシーポリシー", "", "", "", "", "", "개인 정보 보호 정책", ""));
      Rows.Add(new UIDBRow("ResetData", "RESET DATA", "データをリセット", "DATEN ZURÜCKSETZEN", "REINICIAR LOS DATOS", "重置数据", "RESET DEI DATI", "RÉINITIALISER LES DONNÉES", "데이터 초기화", "REPOR DADOS"));
      Rows.Add(new UIDBRow("MoreGames", "MORE GAMES", "その他のゲーム", "", "", "", "", "", "더 많은 게임", ""));
      Rows.Add(new UIDBRow("HowToPlay", "HOW TO PLAY", "遊び方", "", "", "", "", "", "플레이하는 법", ""));
      // The 5% here is fixed text, unlike PodBankInfo below, which takes its percentage as {0}.
      Rows.Add(new UIDBRow("TechBonus", "Gives a 5% power bonus when MAXED level", "レベル最大に達すると5%のパワーボーナスがもらえます", "", "", "", "", "", "최고 레벨에 도달하면 5% 파워 보너스를 줍니다.", ""));
      Rows.Add(new UIDBRow("Requirements", "Requirements", "要件", "", "", "", "", "", "필요 조건", ""));
      Rows.Add(new UIDBRow("Chests", "Chests", "箱", "", "", "", "", "", "보물 상자", ""));
      Rows.Add(new UIDBRow("ProbabilityInfo", "See probability for all cards", "全てのカードの確率を見る", "", "", "", "", "", "모든 카드의 확률 보기", ""));
      Rows.Add(new UIDBRow("HeroCardProbability", "Hero Card Probability", "英雄カードの確率", "", "", "", "", "", "히어로 카드 확률", ""));
      // One format item holding the percentage; formatting with 10 gives "Gain extra 10% coins
      // from all chests."
      Rows.Add(new UIDBRow("PodBankInfo", "Gain extra {0}% coins from all chests.", "すべての箱から獲得するコインが{0}%増量。", "", "", "", "", "", "Gain extra {0}% coins from all chests.", ""));
      // The backslash-n pair splits BEST and VALUE, and the filled Japanese and Korean columns
      // place it the same way.
      Rows.Add(new UIDBRow("BestValue", "BEST\\nVALUE", "ベスト\\nバリュー", "", "", "", "", "", "최고의\\n가치", ""));
      Rows.Add(new UIDBRow("Cards", "CARDS", "カード", "", "", "", "", "", "카드", ""));
      Rows.Add(new UIDBRow("TapToOpen", "Tap To Open", "タップして開く", "", "", "", "", "", "오픈하려면 탭", ""));
      Rows.Add(new UIDBRow("SpecialOffer", "Special Offer", "スペシャルオファー", "", "", "", "", "", "특별 제안", ""));
      Rows.Add(new UIDBRow("LifeTimeDeal", "Lifetime Deal", "とっておきのディール", "", "", "", "", "", "평생 제안", ""));
      Rows.Add(new UIDBRow("Upgrade", "Upgrade", "アップグレード", "", "", "", "", "", "업그레이드", ""));
      Rows.Add(new UIDBRow("ArtifactPower", "Artifact Power", "アーティファクトパワー", "", "", "", "", "", "유물 파워", ""));
      Rows.Add(new UIDBRow("ArtifactInfo", "A transdimensional relic. Unknown origins", "次元を超える遺物。起源不明", "", "", "", "", "", "초차원적 유물. 알 수없는 기원", ""));
      Rows.Add(new UIDBRow("Information", "Information", "情報", "", "", "", "", "", "정보", ""));
      Rows.Add(new UIDBRow("NextAd", "Next Ad", "次の広告", "", "", "", "", "", "다음 광고", ""));
      Rows.Add(new UIDBRow("NextGift", "Next Gift", "次のギフト", "", "", "", "", "", "다음 선물", ""));
      Rows.Add(new UIDBRow("DailyTask", "Daily Tasks", "デイリータスク", "", "", "", "", "", "일간 과제", ""));
      Rows.Add(new UIDBRow("NewTask", "New Tasks", "新たなタスク", "", "", "", "", "", "신규 과제", ""));
      Rows.Add(new UIDBRow("StarterPack", "Starter Pack", "初心者パック", "", "", "", "", "", "스타터 팩", ""));
      Rows.Add(new UIDBRow("FreeCoins", "Free Coins", "無料コイン", "", "", "", "", "", "무료 코인", ""));
      Rows.Add(new UIDBRow("ClaimNow", "Claim Now", "今すぐ受け取る", "", "", "", "", "", "지금 수령", ""));
      Rows.Add(new UIDBRow("MissionReady", "Mission results are ready", "ミッションの結果があります", "", "", "", "", "", "임무 결과가 준비되어 있습니다.", ""));
      Rows.Add(new UIDBRow("MissionComplete", "Complete! Tap to get results", "完了！タップして結果を表示", "", "", "", "", "", "완료! 결과를 보려면탭", ""));
      Rows.Add(new UIDBRow("Duration", "Duration", "持続時間", "", "", "", "", "", "지속 시간", ""));
      Rows.Add(new UIDBRow("MissionTeam", "Mission Team", "ミッションチーム", "", "", "", "", "", "임무 팀", ""));
      Rows.Add(new UIDBRow("Setup", "Setup", "設定", "", "", "", "", "", "설정", ""));
      Rows.Add(new UIDBRow("Abort", "Abort", "中止", "", "", "", "", "", "취소", ""));
      // The number of heroes, 3, is written into the text in each filled column rather than passed
      // as a format item.
      Rows.Add(new UIDBRow("MissionInstruction", "Select 3 heroes for the mission", "ミッションのために英雄を3人選んでください", "", "", "", "", "", "영웅 3명을 선택하세요.", ""));
      Rows.Add(new UIDBRow("SuccessRate", "Success Rate", "成功率", "", "", "", "", "", "성공률", ""));
      Rows.Add(new UIDBRow("MissionSkills", "Mission Skills", "ミッションスキル", "", "", "", "", "", "임무 기술", ""));
      Rows.Add(new UIDBRow("Deploy", "Deploy", "配置", "", "", "", "", "", "배치", ""));
      Rows.Add(new UIDBRow("TapToSpeedUp", "Tap To Speed Up", "タップして速度アップ", "", "", "", "", "", "속도를 올리려면 탭", ""));
      Rows.Add(new UIDBRow("Power", "Power", "パワー", "", "", "", "", "", "파워", ""));
      Rows.Add(new UIDBRow("Hp", "HP", "HP", "", "", "", "", "", "HP", ""));
      Rows.Add(new UIDBRow("Color", "Color", "色", "", "", "", "", "", "색깔", ""));
      Rows.Add(new UIDBRow("Combat", "Combat", "戦闘", "", "", "", "", "", "전투", ""));
      Rows.Add(new UIDBRow("Intel", "Intel", "偵察", "", "", "", "", "", "정보원", ""));
      Rows.Add(new UIDBRow("Support", "Support", "サポート", "", "", "", "", "", "지원", ""));
      Rows.Add(new UIDBRow("Medic", "Medic", "医療", "", "", "", "", "", "의료", ""));
      Rows.Add(new UIDBRow("Quantity", "Quantity", "数量", "", "", "", "", "", "품질", ""));
      Rows.Add(new UIDBRow("Rarity", "Rarity", "レア度", "", "", "", "", "", "희귀도", ""));
      Rows.Add(new UIDBRow("Skip", "Skip", "スキップ", "", "", "", "", "", "건너뛰기", ""));
      Rows.Add(new UIDBRow("EndMission", "End Mission", "ミッション終了", "", "", "", "", "", "임무 완료", ""));
      Rows.Add(new UIDBRow("Day", "Day", "日", "", "", "", "", "", "일", ""));
      Rows.Add(new UIDBRow("UntilNextReward", "until next reward", "で次の報酬", "", "", "", "", "", "다음 보상까지", ""));
      Rows.Add(new UIDBRow("DailyReward", "Daily Reward", "デイリー報酬", "", "", "", "", "", "일간 보상", ""));
      Rows.Add(new UIDBRow("MissionLog", "Mission Log", "ミッションログ", "", "", "", "", "", "임무 로그", ""));
      Rows.Add(new UIDBRow("Assign", "Assign", "適用", "", "", "", "", "", "배정", ""));
      Rows.Add(new UIDBRow("Stats", "Stats", "ステータス", "", "", "", "", "", "통계", ""));
      Rows.Add(new UIDBRow("InTeam", "In Team", "チームメンバー", "", "", "", "", "", "팀 내", ""));
      Rows.Add(new UIDBRow("OnMission", "On Mission", "ミッション参加中", "", "", "", "", "", "임무 중", ""));
      Rows.Add(new UIDBRow("ComingSoon", "Coming Soon", "近日登場", "", "", "", "", "", "곧 공개", ""));
      Rows.Add(new UIDBRow("OpenChestToUnlock", "Open Chest To Unlock", "", "", "", "", "", "", "", ""));
      Rows.Add(new UIDBRow("Profile", "Profile", "プロフィール", "", "", "", "", "", "프로필", ""));
      Rows.Add(new UIDBRow("Family", "Family", "ファミリー", "", "", "", "", "", "가족", ""));
      Rows.Add(new UIDBRow("Abilities", "Abilities", "能力", "", "", "", "", "", "기술", ""));
      Rows.Add(new UIDBRow("Damage", "Damage", "ダメージ", "", "", "", "", "", "피해량", ""));
      Rows.Add(new UIDBRow("Shots", "Shots", "ショット", "", "", "", "", "", "공격", ""));
      Rows.Add(new UIDBRow("Defense", "Defense", "防御", "", "", "", "", "", "방어", ""));
      Rows.Add(new UIDBRow("MaxLevel", "Max Level", "最大レベル", "", "", "", "", "", "최대 레벨", ""));
      Rows.Add(new UIDBRow("NextMaxLevel", "Next Max Level", "次の最大レベル", "", "", "", "", "", "다음 최대 레벨", ""));
      Rows.Add(new UIDBRow("LevelPreview", "Level Preview", "レベルプレビュー", "", "", "", "", "", "레벨 미리보기", ""));
      Rows.Add(new UIDBRow("Elemental", "Elemental", "エレメント", "", "", "", "", "", "정령", ""));
      Rows.Add(new UIDBRow("Resistance", "Resistance", "耐性", "", "", "", "", "", "저항", ""));
      // These eight one-word rows match the Burn to Panic run of consecutive enum values.
      Rows.Add(new UIDBRow("Burn", "Burn", "燃焼", "", "", "", "", "", "화상", ""));
      Rows.Add(new UIDBRow("Acid", "Acid", "酸", "", "", "", "", "", "산성", ""));
      Rows.Add(new UIDBRow("Cryo", "Cryo", "氷結", "", "", "", "", "", "냉기", ""));
      Rows.Add(new UIDBRow("Shock", "Shock", "電気", "", "", "", "", "", "충격", ""));
      Rows.Add(new UIDBRow("Stasis", "Stasis", "気絶", "", "", "", "", "", "전기", ""));
      Rows.Add(new UIDBRow("Hack", "Hack", "ハッキング", "", "", "", "", "", "해킹", ""));
      Rows.Add(new UIDBRow("Decay", "Decay", "毒", "", "", "", "", "", "부식", ""));
      Rows.Add(new UIDBRow("Panic", "Panic", "混乱", "", "", "", "", "", "혼란", ""));
      Rows.Add(new UIDBRow("SpecialEvent", "Special Event", "特別イベント", "", "", "", "", "", "특별 이벤트", ""));
      Rows.Add(new UIDBRow("OfferEndsIn", "Offer ends in", "オファー終了まで", "", "", "", "", "", "제안 종료까지:", ""));
      Rows.Add(new UIDBRow("Ultimate", "Ultimate", "アルティメット", "", "", "", "", "", "궁극", ""));
      Rows.Add(new UIDBRow("OfferIncludes", "Limited time offer includes", "期間限定オファーの内容は", "", "", "", "", "", "시간 제한 제안 포함사항:", ""));
      Rows.Add(new UIDBRow("ShiftyShop", "Shifty's Shop", "シフティの店", "", "", "", "", "", "시프티 상점", ""));
      Rows.Add(new UIDBRow("PowerBonus", "Power Bonus", "パワーボーナス", "", "", "", "", "", "파워 보너스", ""));
      Rows.Add(new UIDBRow("Previous", "Previous", "過去", "", "", "", "", "", "이전", ""));
      Rows.Add(new UIDBRow("Difficulty", "Difficulty", "難易度", "", "", "", "", "", "난이도", ""));
      Rows.Add(new UIDBRow("SpeedUp", "Speed Up", "速度アップ", "", "", "", "", "", "가속", ""));
      Rows.Add(new UIDBRow("MailboxIsEmpty", "Mailbox is empty", "メールボックスは空です", "", "", "", "", "", "우편함이 비어 있습니다.", ""));
      // This is the first of three progress messages, followed by Loading and Finalizing.
      Rows.Add(new UIDBRow("Initializing", "Initializing the universe...", "宇宙を初期化中...", "", "", "", "", "", "우주 초기화 중...", ""));
      Rows.Add(new UIDBRow("Loading", "Loading...", "読み込み中...", "", "", "", "", "", "불러오는 중...", ""));
      Rows.Add(new UIDBRow("Finalizing", "Finalizing...", "ファイナライズ中...", "", "", "", "", "", "마무리 중...", ""));
      Rows.Add(new UIDBRow("PlayAsGuest", "Play as Guest", "ゲストとしてプレイ", "", "", "", "", "", "게스트로 플레이", ""));
      // Platform names are repeated unchanged in every filled column, here and in the
      // GoogleAccount row that follows.
      Rows.Add(new UIDBRow("GameCenter", "Game Center", "Game Center", "", "", "", "", "", "Game Center", ""));
      Rows.Add(new UIDBRow("GoogleAccount", "Google Play", "Google Play", "", "", "", "", "", "Google Play", ""));
      Rows.Add(new UIDBRow("CreateLogin", "Create/Login Account", "アカウントの作成/ログイン", "", "", "", "", "", "계정 생성/로그인", ""));
      Rows.Add(new UIDBRow("TaskCompleted", "Task Completed", "タスク完了", "", "", "", "", "", "과제 완료", ""));
      Rows.Add(new UIDBRow("Busy", "Busy...", "作業中...", "", "", "", "", "", "처리 중...", ""));
      Rows.Add(new UIDBRow("Notification", "Notification", "通知", "", "", "", "", "", "알림", ""));
      Rows.Add(new UIDBRow("Prizes", "Prizes", "賞品", "", "", "", "", "", "상품", ""));
      Rows.Add(new UIDBRow("Leaderboard", "Leaderboard", "ランキング", "", "", "", "", "", "순위표", ""));
      Rows.Add(new UIDBRow("Score", "Score", "スコア", "", "", "", "", "", "점수", ""));
      Rows.Add(new UIDBRow("BestScore", "Best Score", "ベストスコア", "", "", "", "", "", "최고 점수", ""));
      Rows.Add(new UIDBRow("TapToContinue", "Tap To Continue", "タップして続行", "", "", "", "", "", "계속하려면 탭", ""));
      Rows.Add(new UIDBRow("ToBeContinued", "To Be Continued...", "つづく...", "", "", "", "", "", "계속...", ""));
      // Only the English column holds a backslash-n pair; the other eight columns are filled on
      // one line.
      Rows.Add(new UIDBRow("UniversePaused", "Universe\\nPaused", "一時停止中", "UNIVERSUM PAUSIERT", "UNIVERSO PAUSADO", "宇宙已暂停", "UNIVERSO IN PAUSA", "UNIVERS MIS EN PAUSE", "우주 일시 정지됨", "UNIVERSO EM PAUSA"));
      Rows.Add(new UIDBRow("Resume", "Resume", "再開", "FORTSETZEN", "VOLVER A JUGAR", "重新开始", "RIPRENDI", "REPRENDRE", "계속하기", "CONTINUAR"));
      Rows.Add(new UIDBRow("TotalDamage", "Total Damage", "合計ダメージ", "", "", "", "", "", "총 피해량", ""));
      Rows.Add(new UIDBRow("TryAgain", "Try Again", "再挑戦", "NEU STARTEN", "COMENZAR DE NUEVO", "重启", "RIAVVIA", "RECOMMENCER", "다시 시도", "REINICIAR"));
      Rows.Add(new UIDBRow("Retreat", "Retreat", "撤退", "ZURÜCKZIEHEN", "RETIRARSE", "撤退", "RITIRATA", "SE REPLIER", "퇴각", "ESCAPAR"));
      Rows.Add(new UIDBRow("Menu", "MENU", "メニュー", "MENÜ", "MENÚ", "菜单", "MENU", "MENU", "메뉴", "MENU"));
      Rows.Add(new UIDBRow("ClaimRewards", "Claim Rewards", "報酬を受け取る", "", "", "", "", "", "보상 수령", ""));
      Rows.Add(new UIDBRow("SkipTurn", "Skip Turn", "ターンをスキップ", "", "", "", "", "", "턴 넘기기", ""));
      Rows.Add(new UIDBRow("Undiscovered", "Undiscovered", "未発見", "", "", "", "", "", "발견되지 않음", ""));
      Rows.Add(new UIDBRow("GetMoreLoot", "Get More Loot", "多くを得る", "", "", "", "", "", "더 가져 오기", ""));
      Rows.Add(new UIDBRow("CannotGoBackTutorial", "Cannot go back during tutorial", "今すぐ戻ることはできません", "", "", "", "", "", "지금 돌아갈 수 없어.", ""));
      Rows.Add(new UIDBRow("Confirm", "Confirm", "確認する", "", "", "", "", "", "확인하다", ""));
      Rows.Add(new UIDBRow("Purchase", "Purchase", "今買う", "", "", "", "", "", "지금 사십시오", ""));
      Rows.Add(new UIDBRow("NewItems", "New Items", "新しい", "", "", "", "", "", "새로운", ""));
      Rows.Add(new UIDBRow("Purchased", "Purchased", "買った", "", "", "", "", "", "샀다", ""));
      // Last row, at index 237 to match ActivateNow. After the constructor returns, Rows holds 238
      // entries.
      Rows.Add(new UIDBRow("ActivateNow", "Activate Now", "活性化する", "", "", "", "", "", "지금 실행 시켜라", ""));
    }

    // ========================================================================================
    // Singleton instance
    // ----------------------------------------------------------------------------------------

    public static UIDB Instance
    {
      // Reading this property is what first touches NestedUIDB, and so it triggers the one-time
      // construction of the table.
      get
      {
        // Every call returns the same object, created on the first call.
        return NestedUIDB.instance;
      }
    }

    /// <summary>
    /// Holder class whose only job is to give the shared UIDB its own type initializer, separate
    /// from UIDB's.
    /// </summary>
    private class NestedUIDB
    {
      /// <summary>
      /// An explicit static constructor, even an empty one, stops the C# compiler from marking the
      /// type beforefieldinit. The runtime then runs the field initializer only when NestedUIDB is
      /// first used. The runtime also runs type initialization once, even if several threads read
      /// Instance at the same moment.
      /// </summary>
      static NestedUIDB()
      {
      }

      /// <summary>
      /// readonly keeps the reference fixed once type initialization finishes. If the UIDB
      /// constructor threw here, the runtime would raise TypeInitializationException on this access
      /// and on every later one.
      /// </summary>
      internal static readonly UIDB instance = new UIDB();
    }

    // ========================================================================================
    // Access methods
    // ----------------------------------------------------------------------------------------

    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      // Starts as null so that a failed parse, whose catch block assigns nothing, returns null to
      // the caller.
      IGoogle2uRow returnRow = null;
      try
      {
        // Enum.Parse maps the name to its enum value, and the integer cast turns that into the
        // list index: "Settings" parses to 9 and returns Rows[9]. This overload matches names
        // case-sensitively, so "settings" fails. A digit string such as "5" also parses, and
        // returns Rows[5], the Continue row.
        returnRow = (IGoogle2uRow)Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
      }
      catch (ArgumentException ae)
      {
        // ArgumentException covers an unknown or empty name and, through its subclass
        // ArgumentNullException, a null one. Another subclass, ArgumentOutOfRangeException, comes
        // from the list indexer for a digit string past the last row, so it is caught here too.
        // Each of these logs this same message and leaves returnRow null.
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      // Callers get either the row or null; the failure is only reported through the Unity log.
      return returnRow;
    }

    /// <summary>
    /// Typed counterpart of the string overload, with no parsing. The enum's integer is used
    /// directly as the index, so rowIds.Ok reads Rows[0].
    /// </summary>
    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
      IGoogle2uRow returnRow = null;
      try
      {
        // The stored UIDBRow is handed out through the IGoogle2uRow type that the interface-level
        // lookups return.
        returnRow = (IGoogle2uRow)Rows[(Int32)in_RowID];
      }
      catch (KeyNotFoundException knf)
      {
        // For a declared member the log shows its name; an enum value cast from an undeclared
        // integer prints as that number instead.
        Debug.LogError(in_RowID + " not found: " + knf.Message);
      }
      return returnRow;
    }

    /// <summary>
    /// Uses the same index lookup as GetGenRow(rowIds) but returns the concrete UIDBRow, giving
    /// callers the row's own members rather than only the interface.
    /// </summary>
    public UIDBRow GetRow(rowIds in_RowID)
    {
      UIDBRow returnRow = null;
      try
      {
        // For every declared rowIds member this index lies between 0 and 237, inside the 238 rows
        // the constructor adds.
        returnRow = (UIDBRow)Rows[(Int32)in_RowID];
      }
      catch (KeyNotFoundException knf)
      {
        Debug.LogError(in_RowID + " not found: " + knf.Message);
      }
      return returnRow;
    }

    /// <summary>
    /// String-keyed version of GetRow. It follows the same parse-then-index path as
    /// GetGenRow(string) and ends the same way, returning null when the name does not parse.
    /// </summary>
    public UIDBRow GetRow(string in_RowString)
    {
      UIDBRow returnRow = null;
      try
      {
        // "Menu" parses to 227 and returns Rows[227], the row whose key is also "Menu".
        returnRow = (UIDBRow)Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
      }
      catch (ArgumentException ae)
      {
        // Same message and same set of caught exceptions as the string overload of GetGenRow.
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return returnRow;
    }
  }
}

#pragma warning restore 168
// ========================================================================================
