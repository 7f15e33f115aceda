/// <summary>
/// Character clips by Animation.xml index, shared with the in-game clips of cCharacterAnimation:
/// 1 to 4 return to idle, 10 goes to 6, 11 to 9, and 29 to 32 to 19 or 12 by BigTension.
/// </summary>
public enum AnimationList
{
	player_idle = 0,
	player_gold_hap_single = 1,
	player_gold_hap_mu = 2,
	player_gold_hap_single_noani = 3,
	player_gold_hap_mu_noani = 4,
	player_angry_end = 6,
	player_boast = 8,
	player_cry_end = 9,
	player_angry = 10,
	player_cry = 11,
	player_tension_idle_end = 12,
	player_inven_hide = 13,
	player_inven_hide_end = 14,
	player_tension_idle = 19,
	player_attendance_jump = 29,
	player_attendance_spread = 30,
	player_attendance_grab = 31,
	player_attendance_bigjump = 32,
}
