/*
 * Banner size choices numbered upward from 1, so the default zero names no member.
 */
using UnityEngine;

public enum GADBannerSize {
	
	BANNER = 1,
	SMART_BANNER,
	FULL_BANNER,
	LEADERBOARD,
	MEDIUM_RECTANGLE
}
