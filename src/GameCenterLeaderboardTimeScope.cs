/*
 * Leaderboard time ranges: today, a week, or all time.
 */
using UnityEngine;

public enum GameCenterLeaderboardTimeScope
{
	Today,
	Week,
	AllTime
}
