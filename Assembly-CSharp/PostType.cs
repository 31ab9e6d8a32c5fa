/*
 * Maps post kinds to TPost.Type values; CoupleAnswer and EMOTION share one value, so they compare
 * equal.
 */
using sylefen;

public enum PostType
{
	CoupleSystem = TPost.Type.CONFESSION,
	CoupleAnswer = TPost.Type.COUPLE_CONGRATULRATION,
	EMOTION = TPost.Type.COUPLE_CONGRATULRATION,
	BestFriend = TPost.Type.BEST_FRIEND_REQUEST,
	W4M_Event = TPost.Type.URL_OPEN,
	W4M_Notice = TPost.Type.URL_OPEN_REMAIN,
}
