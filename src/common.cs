/*
 * Shared enums for enemy types, outside requests for ads, scores, achievements, purchases and
 * sharing, player-count modes and player slots.
 */
using UnityEngine;

public enum eEnemiesType
{
	Type1 = 0,
	Type2 = 1,
	Type3 = 2,
	Type4 = 3,
	Type5 = 4,
}

public enum externalRequestType
{
	eREQ_SHOW_BANNER_TOP_AD = 0,
	eREQ_SHOW_BANNER_BOTTOM_AD = 1,
	eREQ_HIDE_BANNER_AD,
	eREQ_SHOW_FULL_SCREEN_AD,
	eREQ_SUBMIT_SCORE,
	eREQ_SHOW_SCORE,
	eREQ_SUBMIT_ACHIEVEMENT,
	eREQ_SHOW_ACHIEVEMENT,
	eREQ_MORE_GAMES,
	eREQ_SHOW_RATE_POPUP,
	eREQ_IN_APP_PURCHASE_CONSUMABLE, //means diamonds
	eREQ_IN_APP_PURCHASE_NON_CONSUMABLE, //means no adds
	eREQ_SHARE,
}

public enum eModes
{
	/// <summary>
	/// These values equal the player counts, while ePlayer below numbers the slots from 0.
	/// </summary>
	TWO = 2,
	THREE = 3,
	FOUR = 4,
}
public enum ePlayer
{
	ONE = 0,
	TWO = 1,
	THREE = 2,
	FOUR = 3,
}
