/*
 * Holds game-wide constants and a static map from tag names to prefab name lists. The static
 * constructor fills prefabNameMap once, before the first use of a static field such as
 * prefabNameMap or tagExplore, and stores the effect prefab list under the value tagExplore has at
 * that moment. tagExplore is a plain static field, so if it is reassigned later, lookups with the
 * new value miss the stored list.
 */
using UnityEngine;
using System.Collections.Generic;

public static class MyConst
{
	// ゲームトップ画面
	/// <summary>
	/// 時間切れ (30秒間制コンピレーション)
	/// </summary>
	public const int resultTimeOver		= -1;

	/// <summary>
	/// ステージ間 (30秒間制コンピレーション)
	/// </summary>
	public const int resultPass			= -2;

	public const string URL_DICTIONARY = "http://ejje.weblio.jp/content/";
	
	// 取得クーポンリストキー
	public const string PREF_KEY_COUPONLIST = "CouponList";
	
	// クーポン詳細説明キー
	public const string PREF_KEY_COUPONCODE_ = "CouponCode_";	// + コード
	
	// テスト実施回数用のきー
	public const string autoIncrementKeyForTestCount = "MyConst.autoIncrementKeyForTestCount";
	
	// 汎用サウンドネーム
	public const string soundButtonClick = "SfxButtonClick";
	
	// 0号についての定数
	public const int chocolateGachaPrice 	= 5;
	public const int chocolateForAp			= 1;
	
	/// <summary>
	/// Ten pulls cost 50, exactly 10 × chocolateGachaPrice, with no discount.
	/// </summary>
	public const int chocolateGacha10Price		= 50;

	public const int chocolateForAddMaxCard	= 1;
	public const int HowManyAddMaxCard		= 3;		// 1チョコで何枚分かの枠が増えるか？s
	
	// 1号について
	public const int CookieGachaPrice		= 5;

	// カードのステータスの個数
	public const int maxAttributeAmount	= 7;

	public const int MAX_GENRE_AMOUNT	= 5;
	
	// テストレベルの最大値
	public const int maxTestLevel = 5;
	
	public const float intervalForGetAp = 5.0f;
	
	// 自動作成時用
	public const int initialDeckFirst	= 9999;
	public const int initialDeckSecond	= 1;
	public const int initialDeckThird	= 2;
	public const int initialDeckForth	= 5;
	public const int initialDeckFifth	= 13;

	// ギフトアイテム5/5 のとき。
	public const float speedyTime		= 7.5f;

	// 初期所持品
	public const int initialChocolate	= 5;
	public const int initialCookie		= 5;
	public const int initialGold		= 0;
	public const int initialLimitCard	= 30;
	public const int initialLevel		= 1;
	public const int initialEx			= 0;

	public const int maxGetCardAmountInOneStage = 6;	// ステージで1回に獲得できるカードの枚数

	/// <summary>
	/// Allies attack slightly more often than enemies: 0.5 against 0.6 per interval.
	/// </summary>
	public const float allyAttackInterval = 0.5f;
	public const float enemyAttackInterval = 0.6f;

	public const float intervalGameOver = 3.0f;

	/// <summary>
	/// ログインボーナスサーバーURL
	/// </summary>
	public const string URL_LOGINBONUS = "http://game-backend.example/LoginBonus";

	public const string URL_PROMOTE_VERSIONUP = "http://game-backend.example/PromoteVersionUp";


	public const int MAX_THREAD_SIZE = 10;

	public const int BONUS_ALLCORRECT_COOKIE_AMOUNT = 5;	// 全問正解ボーナス
	public const int BONUS_REVIEWCORRECT_COOKIE_AMOUNT = 2;	// 復習問題全問正解ボーナス

	/// <summary>
	/// 画面、要素 名と プレハブの Map
	/// 開始時に展開される
	/// Key: shopに出てくる、shopRootTAg1
	/// </summary>
	public static Dictionary<string, List<string>> prefabNameMap  = new Dictionary<string, List<string>>();

	// ネームマップに使用するキーの名前群
	// タグの固体名はここで定義され 各プレハブは、ここで定義したタグ名を保持している
	public static string tagExplore = "explore";
	
	/// <summary>
	/// prefabNameMapの初期化 
	/// launcherSCのデバイス互換性チェック時に使用する。
	/// </summary>
    static MyConst(){
		
		// All effect prefabs go into one list so the whole set sits under a single key.
		List<string> explorePrefabList = new List<string>();
		 
		// A List keeps insertion order, so code iterating the map sees the names in the order
		// given here.
		explorePrefabList.Add("EffectAllySelected");
		explorePrefabList.Add("EffectAttack");
		explorePrefabList.Add("EffectBulletFire");
		explorePrefabList.Add("EffectBulletWater");
		explorePrefabList.Add("EffectBulletWind");
		explorePrefabList.Add("EffectClear");
		explorePrefabList.Add("EffectCorrect");
		explorePrefabList.Add("EffectDamageFire");
		explorePrefabList.Add("EffectDamageNo");

		explorePrefabList.Add("EffectDamageWater");
		explorePrefabList.Add("EffectDamageWind");
		explorePrefabList.Add("EffectElementChargeFire");
		explorePrefabList.Add("EffectElementChargeWater");
		explorePrefabList.Add("EffectElementChargeWind");
		explorePrefabList.Add("EffectEncountBoss");
		explorePrefabList.Add("EffectEncounterEnemyBoss");
		explorePrefabList.Add("EffectEncounterNormalEnemy");
		explorePrefabList.Add("EffectGameover");
		explorePrefabList.Add("EffectsWrong");

		explorePrefabList.Add("EffectTimeUp");
		explorePrefabList.Add("EffectWin");
		
		// Dictionary.Add throws on a duplicate key; that cannot occur here because a static
		// constructor runs only once per app domain.
		prefabNameMap.Add(tagExplore, explorePrefabList);
	}
}
