/*
 * Holds fixed metadata for the animation clips: the nested enum gives each clip a numeric ID, and
 * the static Table dictionary maps a lower-case string key to an AnimationInfo carrying that ID
 * plus a mirror flag, a blend-tree flag, a length and a touchTime. No logic runs here beyond
 * building the dictionary. Callers look a clip up by its string key and read the public fields.
 * The enum runs from ANIM_NONE at -1 through ANIM_COUNT, and Table is built once by a collection
 * initializer during static initialization, so every value lives in this source and changes only
 * by editing it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance describes one clip, and the class also owns the static Table that holds all
/// instances. The fields are public and writable, and Table hands out the same shared objects on
/// every lookup. A caller that assigns, say, length on a looked-up entry therefore changes what
/// every later lookup of that key sees for the rest of the run.
/// </summary>
public class AnimationInfo
{
	/// <summary>
	/// Every member after ANIM_NONE takes the previous value plus one, so the members are numbered
	/// by position. Inserting, removing or reordering a member shifts the integer value of every
	/// later member and of ANIM_COUNT. Any place that stores, serializes or compares these IDs as
	/// plain integers would then read a different clip.
	/// </summary>
	public enum EANIMATION
	{
		/// <summary>
		/// The explicit -1 puts this sentinel below the real IDs, so ANIM_MOVE_BLEND_L takes 0 and
		/// the real clips fill 0 through ANIM_COUNT minus one. No Table entry carries ANIM_NONE, so
		/// it can act as an "unset" value without clashing with any clip.
		/// </summary>
		ANIM_NONE = -1,
		/// <summary>
		/// Value 0. The Table entry "move_blend_l" and the four after it are the entries with
		/// blendTree set to true. Each of them has length 0 and touchTime 0, so code that takes a
		/// duration from length gets zero for these five and has to time them some other way.
		/// </summary>
		ANIM_MOVE_BLEND_L,
		/// <summary>
		/// "move_blend_r" has the same field values as "move_blend_l" (blendTree true, mirror
		/// false, length 0), so mirror does not tell this pair apart; only the key and animID
		/// differ.
		/// </summary>
		ANIM_MOVE_BLEND_R,
		/// <summary>
		/// Unlike its neighbours this blend entry has no _L/_R twin. Its Table entry,
		/// "move_hold_ball_blend", again has blendTree true with length and touchTime both 0.
		/// </summary>
		ANIM_MOVE_HOLD_BALL_BLEND,
		/// <summary>
		/// The strafe blend pair closes the block of blendTree entries. From
		/// ANIM_RUN_TURN_RUN_135_LL onward every Table entry has blendTree false and a nonzero
		/// length.
		/// </summary>
		ANIM_STRAFE_BLEND_L,
		ANIM_STRAFE_BLEND_R,
		/// <summary>
		/// The run_turn_run group starts here. Its entries have touchTime 0, and each _LL/_RR pair
		/// shares one length with mirror false on _LL and true on _RR. Traced values: the 135 and
		/// 180 pairs have length 0.2888889, the 45 pair 0.22 and the 90 pair 0.2.
		/// </summary>
		ANIM_RUN_TURN_RUN_135_LL,
		/// <summary>
		/// Twin of the entry above: same length 0.2888889 and touchTime 0, differing only by mirror
		/// = true and its own animID.
		/// </summary>
		ANIM_RUN_TURN_RUN_135_RR,
		/// <summary>
		/// Shares length 0.2888889 with the 135 pair even though the name differs, so length alone
		/// cannot tell these clips apart.
		/// </summary>
		ANIM_RUN_TURN_RUN_180_LL,
		ANIM_RUN_TURN_RUN_180_RR,
		/// <summary>
		/// The 45 pair is longer than the 90 pair (0.22 against 0.2), so length does not grow with
		/// the number in the name across this group.
		/// </summary>
		ANIM_RUN_TURN_RUN_45_LL,
		ANIM_RUN_TURN_RUN_45_RR,
		ANIM_RUN_TURN_RUN_90_LL,
		ANIM_RUN_TURN_RUN_90_RR,
		/// <summary>
		/// The runback_turn_run pairs keep the same pattern of mirror false on _LL and true on _RR
		/// with touchTime 0. The 180 pair has length 0.5555556 and the 90 pair 0.2666667, roughly
		/// twice the length of the run_turn_run clips above.
		/// </summary>
		ANIM_RUNBACK_TURN_RUN_180_LL,
		ANIM_RUNBACK_TURN_RUN_180_RR,
		ANIM_RUNBACK_TURN_RUN_90_LL,
		ANIM_RUNBACK_TURN_RUN_90_RR,
		/// <summary>
		/// The sprint_turn_run group uses _LR/_RL suffixes for 135, 180 and 45. In those pairs the
		/// _LR entry has mirror true and the _RL entry mirror false. The 135 and 180 pairs both
		/// have length 0.5777778 and the 45 pair 0.2888889, all with touchTime 0.
		/// </summary>
		ANIM_SPRINT_TURN_RUN_135_LR,
		ANIM_SPRINT_TURN_RUN_135_RL,
		ANIM_SPRINT_TURN_RUN_180_LR,
		ANIM_SPRINT_TURN_RUN_180_RL,
		ANIM_SPRINT_TURN_RUN_45_LR,
		ANIM_SPRINT_TURN_RUN_45_RL,
		/// <summary>
		/// This 90 pair switches back to _LL/_RR naming, with mirror true on _RR and length
		/// 0.5555556. Code that builds a key from a suffix has to use "_ll"/"_rr" here, not
		/// "_lr"/"_rl" as for the other sprint turns.
		/// </summary>
		ANIM_SPRINT_TURN_RUN_90_LL,
		ANIM_SPRINT_TURN_RUN_90_RR,
		/// <summary>
		/// The walk_turn_run group mixes suffix styles. The 135, 45 and 90 pairs are _LL/_RR with
		/// lengths 0.3555556, 0.2666667 and 0.3555556, while the 180 pair is _LR/_RL with length
		/// 0.3777778 and mirror true on _LR. Each entry has touchTime 0.
		/// </summary>
		ANIM_WALK_TURN_RUN_135_LL,
		ANIM_WALK_TURN_RUN_135_RR,
		/// <summary>
		/// In this pair the _LR entry carries mirror true and _RL mirror false, matching the other
		/// _LR/_RL pairs in the turn groups.
		/// </summary>
		ANIM_WALK_TURN_RUN_180_LR,
		ANIM_WALK_TURN_RUN_180_RL,
		ANIM_WALK_TURN_RUN_45_LL,
		ANIM_WALK_TURN_RUN_45_RR,
		ANIM_WALK_TURN_RUN_90_LL,
		ANIM_WALK_TURN_RUN_90_RR,
		/// <summary>
		/// The walk_turn_walk group includes numbered variants. "walk_turn_walk_135_1_ll" (length
		/// 0.688889) and "walk_turn_walk_135_ll" (length 0.4888889) are separate keys with separate
		/// IDs. The 180 pair is the longest turn at length 1.2, and all of these entries have
		/// touchTime 0.
		/// </summary>
		ANIM_WALK_TURN_WALK_135_1_LL,
		ANIM_WALK_TURN_WALK_135_1_RR,
		ANIM_WALK_TURN_WALK_135_LL,
		ANIM_WALK_TURN_WALK_135_RR,
		ANIM_WALK_TURN_WALK_180_LL,
		ANIM_WALK_TURN_WALK_180_RR,
		/// <summary>
		/// The 45_1 variant is an _LR/_RL pair with length 0.5111111 and mirror true on _LR,
		/// whereas the plain 45 pair below is _LL/_RR with length 0.3111111.
		/// </summary>
		ANIM_WALK_TURN_WALK_45_1_LR,
		ANIM_WALK_TURN_WALK_45_1_RL,
		ANIM_WALK_TURN_WALK_45_LL,
		ANIM_WALK_TURN_WALK_45_RR,
		/// <summary>
		/// The 90_1 pair shares length 0.4444444 across both sides, with mirror true on _RR.
		/// </summary>
		ANIM_WALK_TURN_WALK_90_1_LL,
		ANIM_WALK_TURN_WALK_90_1_RR,
		/// <summary>
		/// The plain 90 pair follows the 90_1 pair and ends the turn clips. From the next member
		/// on, touchTime becomes nonzero for most entries.
		/// </summary>
		ANIM_WALK_TURN_WALK_90_LL,
		ANIM_WALK_TURN_WALK_90_RR,
		/// <summary>
		/// First group with a nonzero touchTime. Each run_dribble _LL/_RR pair shares its length
		/// and touchTime and differs only in mirror. Example: the 135 pair has length 0.7777778 and
		/// touchTime 0.1955103, so touchTime falls at about a quarter of length (0.1955103 /
		/// 0.7777778 ≈ 0.25).
		/// </summary>
		ANIM_RUN_DRIBBLE_135_LL,
		ANIM_RUN_DRIBBLE_135_RR,
		/// <summary>
		/// The 180 pair has length 0.6111111 and touchTime 0.2077242, a shorter clip than the 135
		/// pair but a later touchTime.
		/// </summary>
		ANIM_RUN_DRIBBLE_180_LL,
		ANIM_RUN_DRIBBLE_180_RR,
		/// <summary>
		/// The 45 pair is the shortest run_dribble turn: length 0.1666667 with touchTime
		/// 0.03021113. "stand_dribble_45_ll" below repeats the same two numbers.
		/// </summary>
		ANIM_RUN_DRIBBLE_45_LL,
		ANIM_RUN_DRIBBLE_45_RR,
		/// <summary>
		/// The 90 pair uses length 0.5555555 with touchTime 0.1390509, with mirror true on _RR like
		/// the angled pairs above.
		/// </summary>
		ANIM_RUN_DRIBBLE_90_LL,
		ANIM_RUN_DRIBBLE_90_RR,
		/// <summary>
		/// In this plain pair the mirror flags are reversed: "run_dribble_ll" has mirror true and
		/// "run_dribble_rr" mirror false. The same reversal appears in the plain sprint, stand and
		/// walk dribble pairs, so a suffix does not predict mirror. Both entries have length
		/// 0.1944444 and touchTime 0.07266413.
		/// </summary>
		ANIM_RUN_DRIBBLE_LL,
		ANIM_RUN_DRIBBLE_RR,
		/// <summary>
		/// The sprint_dribble group uses _LR/_RL for 135 (mirror true on _LR, length 0.8333333,
		/// touchTime 0.1818031) and _LL/_RR for the rest. The 180 pair is the longest at 1.055556,
		/// with touchTime 0.1679514.
		/// </summary>
		ANIM_SPRINT_DRIBBLE_135_LR,
		ANIM_SPRINT_DRIBBLE_135_RL,
		ANIM_SPRINT_DRIBBLE_180_LL,
		ANIM_SPRINT_DRIBBLE_180_RR,
		/// <summary>
		/// The 22 pair appears only in this group. It has length 0.1666667 and touchTime
		/// 0.03824391, with mirror true on _RR.
		/// </summary>
		ANIM_SPRINT_DRIBBLE_22_LL,
		ANIM_SPRINT_DRIBBLE_22_RR,
		/// <summary>
		/// The 45 pair has length 0.1944444 and touchTime 0.08490323, and the 90 pair has length
		/// 0.3888889 and touchTime 0.2521953. The 90 touchTime is about 65% of its length, later in
		/// the clip than in most dribble entries.
		/// </summary>
		ANIM_SPRINT_DRIBBLE_45_LL,
		ANIM_SPRINT_DRIBBLE_45_RR,
		ANIM_SPRINT_DRIBBLE_90_LL,
		ANIM_SPRINT_DRIBBLE_90_RR,
		/// <summary>
		/// As in run_dribble, the plain _LL entry carries mirror true and _RR false. Both have
		/// length 0.1944444 and touchTime 0.03708776.
		/// </summary>
		ANIM_SPRINT_DRIBBLE_LL,
		ANIM_SPRINT_DRIBBLE_RR,
		/// <summary>
		/// The stand_dribble group has numbered, plain, angled and LOW variants. The "_1" pair
		/// reverses mirror (true on _LL), has length 0.1388889 and touchTime 0.03257998, and is the
		/// shortest clip with a nonzero touchTime in this group.
		/// </summary>
		ANIM_STAND_DRIBBLE_1_LL,
		ANIM_STAND_DRIBBLE_1_RR,
		/// <summary>
		/// The 135 pair has length 0.7222223 and touchTime 0.1456624, and the 180 pair has length
		/// 0.8333333 and touchTime 0.4032753. The 180 pair's touchTime is nearly half its length.
		/// </summary>
		ANIM_STAND_DRIBBLE_135_LL,
		ANIM_STAND_DRIBBLE_135_RR,
		ANIM_STAND_DRIBBLE_180_LL,
		ANIM_STAND_DRIBBLE_180_RR,
		/// <summary>
		/// "stand_dribble_45_1" and "stand_dribble_45" share length 0.1666667 but have different
		/// touchTimes, 0.02042305 and 0.03021113, so the numbered variant reaches its touchTime
		/// earlier.
		/// </summary>
		ANIM_STAND_DRIBBLE_45_1_LL,
		ANIM_STAND_DRIBBLE_45_1_RR,
		ANIM_STAND_DRIBBLE_45_LL,
		ANIM_STAND_DRIBBLE_45_RR,
		/// <summary>
		/// The 90 pair has length 0.4166667 and touchTime 0.1694701, with mirror true on _RR.
		/// </summary>
		ANIM_STAND_DRIBBLE_90_LL,
		ANIM_STAND_DRIBBLE_90_RR,
		/// <summary>
		/// ANIM_STAND_DRIBBLE_RR is not next to this member; the LOW entries sit between them. Its
		/// Table entry has mirror true while the _RR one has false, and both share length 0.2777778
		/// and touchTime 0.03433418.
		/// </summary>
		ANIM_STAND_DRIBBLE_LL,
		/// <summary>
		/// The LOW pairs use _LR/_RL with mirror true on _LR and length 0.5277778. The 135 pair has
		/// touchTime 0.1462755, while the 90 pair below has touchTime 0 even though it is a dribble
		/// clip.
		/// </summary>
		ANIM_STAND_DRIBBLE_LOW_135_LR,
		ANIM_STAND_DRIBBLE_LOW_135_RL,
		/// <summary>
		/// Both LOW_90 entries have touchTime 0. Code that treats a zero touchTime as "no ball
		/// contact" would handle these differently from the LOW_135 pair above.
		/// </summary>
		ANIM_STAND_DRIBBLE_LOW_90_LR,
		ANIM_STAND_DRIBBLE_LOW_90_RL,
		/// <summary>
		/// Partner of ANIM_STAND_DRIBBLE_LL five lines above. Because the IDs run in name order
		/// rather than by pair, an ID cannot be turned into its twin by adding or subtracting one.
		/// </summary>
		ANIM_STAND_DRIBBLE_RR,
		/// <summary>
		/// The walk_dribble pair again puts mirror true on _LL. Both entries have length 0.3611111
		/// and touchTime 0.05847314.
		/// </summary>
		ANIM_WALK_DRIBBLE_LL,
		ANIM_WALK_DRIBBLE_RR,
		/// <summary>
		/// The strafe clips have no twins, mirror false and touchTime 0. "strafe_back",
		/// "strafe_back1" and "strafe_transverse" all have length 0.4333334, "strafe_forward"
		/// 0.9666667 and "strafe_stand" 0.6333334.
		/// </summary>
		ANIM_STRAFE_BACK,
		ANIM_STRAFE_BACK1,
		ANIM_STRAFE_FORWARD,
		ANIM_STRAFE_STAND,
		ANIM_STRAFE_TRANSVERSE,
		/// <summary>
		/// "diving" stands alone with length 2.755556 and touchTime 0.1969019. The 45 pair that
		/// follows has length 2.577778 and touchTime 0.2709596, with mirror true on _RR.
		/// </summary>
		ANIM_DIVING,
		ANIM_DIVING_45_LL,
		ANIM_DIVING_45_RR,
		/// <summary>
		/// The lob pair reverses the usual flag: "lob_ll" has mirror true and "lob_rr" mirror
		/// false. Both have length 0.5333334 and touchTime 0.1170986.
		/// </summary>
		ANIM_LOB_LL,
		ANIM_LOB_RR,
		/// <summary>
		/// The shoot group starts here. The 135 and 180 pairs share length 0.6222222 and touchTime
		/// 0.2294906, with mirror true on _RR, so their only differences are the key and animID.
		/// </summary>
		ANIM_SHOOT_135_LL,
		ANIM_SHOOT_135_RR,
		ANIM_SHOOT_180_LL,
		ANIM_SHOOT_180_RR,
		/// <summary>
		/// The 45 and 90 shoot pairs use _LR/_RL with mirror true on _LR. The 45 pair keeps length
		/// 0.6222222 with touchTime 0.1467172, while the 90 pair is longer at 1.066667 with
		/// touchTime 0.130303.
		/// </summary>
		ANIM_SHOOT_45_LR,
		ANIM_SHOOT_45_RL,
		ANIM_SHOOT_90_LR,
		ANIM_SHOOT_90_RL,
		/// <summary>
		/// The arc pair has length 0.5111111 and touchTime 0.2018765. The bicycle pair after it is
		/// the longest shoot clip at 3.422222, with touchTime 0.3376915, and both pairs set mirror
		/// true on _RR.
		/// </summary>
		ANIM_SHOOT_ARC_LL,
		ANIM_SHOOT_ARC_RR,
		ANIM_SHOOT_BICYCLE_LL,
		ANIM_SHOOT_BICYCLE_RR,
		/// <summary>
		/// The light pair (_LR mirror true) has length 0.4888889 and touchTime 0.1777778. The
		/// LOW_45 pair (_LR mirror true) has length 0.5555556 and touchTime 0.1988636.
		/// </summary>
		ANIM_SHOOT_LIGHT_LR,
		ANIM_SHOOT_LIGHT_RL,
		ANIM_SHOOT_LOW_45_LR,
		ANIM_SHOOT_LOW_45_RL,
		/// <summary>
		/// The LOW_90 pair has length 0.5777778 and touchTime 0.1772727. The plain LOW pair has
		/// length 0.6666667 and reuses LOW_45's touchTime 0.1988636.
		/// </summary>
		ANIM_SHOOT_LOW_90_LL,
		ANIM_SHOOT_LOW_90_RR,
		ANIM_SHOOT_LOW_LL,
		ANIM_SHOOT_LOW_RR,
		/// <summary>
		/// ANIM_SHOOT_LR and its partner ANIM_SHOOT_RL nine members later share length 0.8888889
		/// and touchTime 0.3295451. The _LR entry has mirror true, the _RL entry false.
		/// </summary>
		ANIM_SHOOT_LR,
		/// <summary>
		/// The outside pair breaks the _LR/_RL pattern of this group: "shoot_outside_lr" has mirror
		/// false and "shoot_outside_rl" mirror true. Both have length 0.7111111 and touchTime
		/// 0.1515152.
		/// </summary>
		ANIM_SHOOT_OUTSIDE_LR,
		ANIM_SHOOT_OUTSIDE_RL,
		/// <summary>
		/// The push pairs set mirror true on _RR. PUSH_45 has length 0.4 and touchTime 0.1545455,
		/// and plain PUSH has length 0.3777778 and touchTime 0.1116162.
		/// </summary>
		ANIM_SHOOT_PUSH_45_LL,
		ANIM_SHOOT_PUSH_45_RR,
		ANIM_SHOOT_PUSH_LL,
		ANIM_SHOOT_PUSH_RR,
		/// <summary>
		/// The quick pair reuses length 0.6222222 with touchTime 0.1767677, mirror true on _RR.
		/// </summary>
		ANIM_SHOOT_QUICK_LL,
		ANIM_SHOOT_QUICK_RR,
		/// <summary>
		/// Partner of ANIM_SHOOT_LR, far from it in the enum because the members are in name order.
		/// </summary>
		ANIM_SHOOT_RL,
		/// <summary>
		/// The side pairs are long: SIDE_HIGH has length 2.444444 and touchTime 0.2430556, and
		/// SIDE_LOW has length 2.222222 and touchTime 0.1767677, each with mirror true on _RR.
		/// </summary>
		ANIM_SHOOT_SIDE_HIGH_LL,
		ANIM_SHOOT_SIDE_HIGH_RR,
		ANIM_SHOOT_SIDE_LOW_LL,
		ANIM_SHOOT_SIDE_LOW_RR,
		/// <summary>
		/// The slide pair puts mirror true on _LL, like the plain dribble pairs. Both have length
		/// 1.022222 and touchTime 0.1220682.
		/// </summary>
		ANIM_SHOOT_SLIDE_LL,
		ANIM_SHOOT_SLIDE_RR,
		/// <summary>
		/// The run_heading group uses single-letter _L/_R suffixes, and in each of its pairs _R has
		/// mirror true. The 135 pair has length 0.4222223 and touchTime 0.1589108, and the 180 pair
		/// 0.6222222 and 0.1592998.
		/// </summary>
		ANIM_RUN_HEADING_135_L,
		ANIM_RUN_HEADING_135_R,
		ANIM_RUN_HEADING_180_L,
		ANIM_RUN_HEADING_180_R,
		/// <summary>
		/// The jump pairs: 135 has length 0.8 and touchTime 0.2678337, while 180 and 90 both have
		/// length 1 with touchTimes 0.4725235 and 0.4682713, close to the middle of the clip.
		/// </summary>
		ANIM_RUN_HEADING_JUMP_135_L,
		ANIM_RUN_HEADING_JUMP_135_R,
		ANIM_RUN_HEADING_JUMP_180_L,
		ANIM_RUN_HEADING_JUMP_180_R,
		ANIM_RUN_HEADING_JUMP_90_L,
		ANIM_RUN_HEADING_JUMP_90_R,
		/// <summary>
		/// "run_heading_jump_l" and "run_heading_jump_r" share length 2.333333 and touchTime
		/// 0.5412108. ANIM_RUN_HEADING_JUMP_LOOKBACK_180 sits between them in the enum.
		/// </summary>
		ANIM_RUN_HEADING_JUMP_L,
		/// <summary>
		/// Single clip with no twin and mirror false: length 1.333333, touchTime 0.3559445.
		/// </summary>
		ANIM_RUN_HEADING_JUMP_LOOKBACK_180,
		ANIM_RUN_HEADING_JUMP_R,
		/// <summary>
		/// Single clip with mirror false: length 0.5333334, touchTime 0.3384391. Its touchTime is
		/// about 63% of its length, late compared with most heading clips.
		/// </summary>
		ANIM_RUN_HEADING_JUMP_STRONG_90,
		/// <summary>
		/// The plain heading pair is the shortest in the group: length 0.3111111 and touchTime
		/// 0.111597, mirror true on _R.
		/// </summary>
		ANIM_RUN_HEADING_L,
		ANIM_RUN_HEADING_R,
		/// <summary>
		/// The two runback heading clips have no twins. JUMPBACK has length 0.5111111 and touchTime
		/// 0.2494043, and JUMPBACK_90 has length 0.8666667 and touchTime 0.3489424.
		/// </summary>
		ANIM_RUNBACK_HEADING_JUMPBACK,
		ANIM_RUNBACK_HEADING_JUMPBACK_90,
		/// <summary>
		/// The stand_heading pairs set mirror true on _R. The 180 pair has length 0.7777779 and
		/// touchTime 0.1344517, and the 90 pair has length 0.8666667 and touchTime 0.1858497.
		/// </summary>
		ANIM_STAND_HEADING_180_L,
		ANIM_STAND_HEADING_180_R,
		ANIM_STAND_HEADING_90_L,
		ANIM_STAND_HEADING_90_R,
		/// <summary>
		/// The jump variants: JUMP_90 has length 0.9 and touchTime 0.456652, and plain JUMP has
		/// length 0.9 and touchTime 0.5078984, both past the midpoint of the clip.
		/// </summary>
		ANIM_STAND_HEADING_JUMP_90_L,
		ANIM_STAND_HEADING_JUMP_90_R,
		ANIM_STAND_HEADING_JUMP_L,
		ANIM_STAND_HEADING_JUMP_R,
		/// <summary>
		/// "stand_heading_jumpback" has no twin: length 0.7777779, touchTime 0.3369803. The plain
		/// _L/_R pair after it has length 0.7111111 and touchTime 0.1151471.
		/// </summary>
		ANIM_STAND_HEADING_JUMPBACK,
		ANIM_STAND_HEADING_L,
		ANIM_STAND_HEADING_R,
		/// <summary>
		/// Two single clips with mirror false. "catch_back_ground" has length 0.8666667 and
		/// touchTime 0.2701254. "pickup_back_air_right" has length 0.6666667 and touchTime
		/// 0.2587561; despite its name it has mirror false and no left-hand partner.
		/// </summary>
		ANIM_CATCH_BACK_GROUND,
		ANIM_PICKUP_BACK_AIR_RIGHT,
		/// <summary>
		/// The run_touch clips are all single entries with mirror false. CHEST_HIGH has length
		/// 0.8000001 and touchTime 0.2083885, and CHEST_JUMP has length 1.133333 and touchTime
		/// 0.5778264.
		/// </summary>
		ANIM_RUN_TOUCH_CHEST_HIGH,
		ANIM_RUN_TOUCH_CHEST_JUMP,
		/// <summary>
		/// CHEST_JUMPBACK has length 1.066667 and touchTime 0.5625091, and HEAD_HIGH is much
		/// shorter at 0.3666667 with touchTime 0.1051058.
		/// </summary>
		ANIM_RUN_TOUCH_CHEST_JUMPBACK,
		ANIM_RUN_TOUCH_HEAD_HIGH,
		/// <summary>
		/// LOW has length 0.4 and touchTime 0.2039387 (just past half), LOW_45 has 0.6 and
		/// 0.2061269, and MIDDLE has 0.6666667 and 0.2027717.
		/// </summary>
		ANIM_RUN_TOUCH_LOW,
		ANIM_RUN_TOUCH_LOW_45,
		ANIM_RUN_TOUCH_MIDDLE,
		/// <summary>
		/// The stand_touch group uses _LEFT/_RIGHT suffixes, with mirror true on each _RIGHT entry.
		/// Plain CHEST_HIGH has length 0.9 and touchTime 0.3485777, and the 135 pair has length
		/// 0.8333334 and touchTime 0.1440554.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_HIGH,
		ANIM_STAND_TOUCH_CHEST_HIGH_135_LEFT,
		ANIM_STAND_TOUCH_CHEST_HIGH_135_RIGHT,
		/// <summary>
		/// The CHEST_HIGH_45 pair has length 0.6333334 and touchTime 0.2189643, and the 90 pair has
		/// length 0.5 and touchTime 0.202407.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_HIGH_45_LEFT,
		ANIM_STAND_TOUCH_CHEST_HIGH_45_RIGHT,
		ANIM_STAND_TOUCH_CHEST_HIGH_90_LEFT,
		ANIM_STAND_TOUCH_CHEST_HIGH_90_RIGHT,
		/// <summary>
		/// The CHEST_JUMP clips: plain has length 0.9333334 and touchTime 0.4656455, and the 135
		/// and 180 pairs keep that length with touchTimes 0.5514223 and 0.4452225.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_JUMP,
		ANIM_STAND_TOUCH_CHEST_JUMP_135_LEFT,
		ANIM_STAND_TOUCH_CHEST_JUMP_135_RIGHT,
		ANIM_STAND_TOUCH_CHEST_JUMP_180_LEFT,
		ANIM_STAND_TOUCH_CHEST_JUMP_180_RIGHT,
		/// <summary>
		/// The CHEST_JUMP_45 pair has length 0.7666667 and touchTime 0.4126914, and the 90 pair has
		/// length 0.8333334 and touchTime 0.4850474, more than half of its length.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_JUMP_45_LEFT,
		ANIM_STAND_TOUCH_CHEST_JUMP_45_RIGHT,
		ANIM_STAND_TOUCH_CHEST_JUMP_90_LEFT,
		ANIM_STAND_TOUCH_CHEST_JUMP_90_RIGHT,
		/// <summary>
		/// Single clip: length 0.8666667, touchTime 0.4399709.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_JUMPBACK,
		/// <summary>
		/// Plain CHEST_LOW has length 1 and touchTime 0.4398249; "stand_touch_middle_jump_135"
		/// later carries the same pair of numbers. The 135 pair has length 0.8333334 and touchTime
		/// 0.3026988.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_LOW,
		ANIM_STAND_TOUCH_CHEST_LOW_135_LEFT,
		ANIM_STAND_TOUCH_CHEST_LOW_135_RIGHT,
		/// <summary>
		/// The 180 entry has no _LEFT suffix and mirror false, while its partner below is
		/// "stand_touch_chest_low_180_right" with mirror true. Both have length 0.8000001 and
		/// touchTime 0.3115974, so a key built as "..._180_left" finds no entry.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_LOW_180,
		ANIM_STAND_TOUCH_CHEST_LOW_180_RIGHT,
		/// <summary>
		/// The CHEST_LOW_45 pair has length 0.9 and touchTime 0.2422319, and the 90 pair has length
		/// 0.6666667 and touchTime 0.1152444.
		/// </summary>
		ANIM_STAND_TOUCH_CHEST_LOW_45_LEFT,
		ANIM_STAND_TOUCH_CHEST_LOW_45_RIGHT,
		ANIM_STAND_TOUCH_CHEST_LOW_90_LEFT,
		ANIM_STAND_TOUCH_CHEST_LOW_90_RIGHT,
		/// <summary>
		/// The LOW clips: plain has length 0.5 and touchTime 0.1094092, and the 135 and 180 pairs
		/// both have length 0.7 with touchTimes 0.3032823 and 0.3538293.
		/// </summary>
		ANIM_STAND_TOUCH_LOW,
		ANIM_STAND_TOUCH_LOW_135_LEFT,
		ANIM_STAND_TOUCH_LOW_135_RIGHT,
		ANIM_STAND_TOUCH_LOW_180_LEFT,
		ANIM_STAND_TOUCH_LOW_180_RIGHT,
		/// <summary>
		/// The LOW_45 and LOW_90 pairs share length 0.5333334 but differ in touchTime, 0.1773888
		/// against 0.2018964.
		/// </summary>
		ANIM_STAND_TOUCH_LOW_45_LEFT,
		ANIM_STAND_TOUCH_LOW_45_RIGHT,
		ANIM_STAND_TOUCH_LOW_90_LEFT,
		ANIM_STAND_TOUCH_LOW_90_RIGHT,
		/// <summary>
		/// The MIDDLE clips: plain has length 0.4333334 and touchTime 0.2342086, and the 135 pair
		/// has length 0.8000001 and touchTime 0.2730854.
		/// </summary>
		ANIM_STAND_TOUCH_MIDDLE,
		ANIM_STAND_TOUCH_MIDDLE_135_LEFT,
		ANIM_STAND_TOUCH_MIDDLE_135_RIGHT,
		/// <summary>
		/// The MIDDLE_180 pair has length 0.9 and touchTime 0.2422319, and the 45 and 90 pairs
		/// share length 0.7333333 with touchTimes 0.2727936 and 0.2503282.
		/// </summary>
		ANIM_STAND_TOUCH_MIDDLE_180_LEFT,
		ANIM_STAND_TOUCH_MIDDLE_180_RIGHT,
		ANIM_STAND_TOUCH_MIDDLE_45_LEFT,
		ANIM_STAND_TOUCH_MIDDLE_45_RIGHT,
		ANIM_STAND_TOUCH_MIDDLE_90_LEFT,
		ANIM_STAND_TOUCH_MIDDLE_90_RIGHT,
		/// <summary>
		/// Single clip with length 1 and touchTime 0.4398249, with no LEFT/RIGHT twin.
		/// </summary>
		ANIM_STAND_TOUCH_MIDDLE_JUMP_135,
		/// <summary>
		/// The intercept clips are single entries with mirror false. HIGH_CLOSE_0 has length
		/// 0.8333334 and touchTime 0.30188, and HIGH_CLOSE_90 has 1.133333 and 0.4769342. The HIGH
		/// row has only the _0 forms for FAR and VERYFAR, so not every combination has a key.
		/// </summary>
		ANIM_INTERCEPT_HIGH_CLOSE_0,
		ANIM_INTERCEPT_HIGH_CLOSE_90,
		/// <summary>
		/// HIGH_FAR_0 has length 1.133333 and touchTime 0.2335503, and HIGH_VERYFAR_0 has 0.9333334
		/// and 0.2065076.
		/// </summary>
		ANIM_INTERCEPT_HIGH_FAR_0,
		ANIM_INTERCEPT_HIGH_VERYFAR_0,
		/// <summary>
		/// The LOW row has both _0 and _90 forms. CLOSE_0 has length 0.4333334 and touchTime
		/// 0.1503977, and CLOSE_90 has 0.5666667 and 0.2200289.
		/// </summary>
		ANIM_INTERCEPT_LOW_CLOSE_0,
		ANIM_INTERCEPT_LOW_CLOSE_90,
		/// <summary>
		/// LOW_FAR_0 has length 0.4333334 and touchTime 0.0714389, the earliest touchTime among the
		/// intercepts. LOW_FAR_90 has length 0.7 and touchTime 0.3704989.
		/// </summary>
		ANIM_INTERCEPT_LOW_FAR_0,
		ANIM_INTERCEPT_LOW_FAR_90,
		/// <summary>
		/// LOW_VERYFAR_0 has length 0.4333334 and touchTime 0.1127983, and LOW_VERYFAR_90 has 0.7
		/// and 0.3689805.
		/// </summary>
		ANIM_INTERCEPT_LOW_VERYFAR_0,
		ANIM_INTERCEPT_LOW_VERYFAR_90,
		/// <summary>
		/// MIDDLE_CLOSE_0 and MIDDLE_CLOSE_90 share length 0.6666667, with touchTimes 0.1026753 and
		/// 0.308026.
		/// </summary>
		ANIM_INTERCEPT_MIDDLE_CLOSE_0,
		ANIM_INTERCEPT_MIDDLE_CLOSE_90,
		/// <summary>
		/// MIDDLE_FAR_0 has length 1 and touchTime 0.1106291, MIDDLE_FAR_90 has 1.2 and 0.4399132,
		/// and the MIDDLE row has no VERYFAR_90 entry.
		/// </summary>
		ANIM_INTERCEPT_MIDDLE_FAR_0,
		ANIM_INTERCEPT_MIDDLE_FAR_90,
		/// <summary>
		/// Last intercept clip: length 1.066667, touchTime 0.1388286.
		/// </summary>
		ANIM_INTERCEPT_MIDDLE_VERYFAR_0,
		/// <summary>
		/// "tackle" has length 0.4333334 and touchTime 0.1468919. The slide pair after it puts
		/// mirror true on _LL and shares length 1.533333 and touchTime 0.1831023.
		/// </summary>
		ANIM_TACKLE,
		ANIM_TACKLE_SLIDE_LL,
		ANIM_TACKLE_SLIDE_RR,
		/// <summary>
		/// The catch clips are single entries with mirror false. CATCH_JUMP has length 2 and
		/// touchTime 0.2989247, JUMP_NORMAL has 1.4 and 0.1801538, and JUMP_VERYHIGH has 1.466667
		/// and 0.4125.
		/// </summary>
		ANIM_CATCH_JUMP,
		ANIM_CATCH_JUMP_NORMAL,
		ANIM_CATCH_JUMP_VERYHIGH,
		/// <summary>
		/// CATCH_KNEEL has length 1.133333 and touchTime 0.3181374, and KNEEL_DOWN is longer at
		/// 2.666667 with touchTime 0.2651515.
		/// </summary>
		ANIM_CATCH_KNEEL,
		ANIM_CATCH_KNEEL_DOWN,
		/// <summary>
		/// The CATCH_STAND clips: plain has length 1.566667 and touchTime 0.3469885, HIGH has
		/// 1.133333 and 0.2704545, LOW has 2.466667 and 0.3223485, and MIDDLE has 1 and 0.2073864.
		/// </summary>
		ANIM_CATCH_STAND,
		ANIM_CATCH_STAND_HIGH,
		ANIM_CATCH_STAND_LOW,
		ANIM_CATCH_STAND_MIDDLE,
		/// <summary>
		/// The three overlook clips have touchTime 0 and mirror false, with lengths 2.5 (JUMPBACK),
		/// 2 (JUMPSIDE) and 1.666667 (STAND).
		/// </summary>
		ANIM_OVERLOOK_JUMPBACK,
		ANIM_OVERLOOK_JUMPSIDE,
		ANIM_OVERLOOK_STAND,
		/// <summary>
		/// The punchout forward clips have no twins. HIGH has length 2.4 and touchTime 0.2931818,
		/// LOW has 2.333333 and 0.3314394, ONEHAND has 2 and 0.4772727, and VERYHIGH has 2.066667
		/// and 0.4344697.
		/// </summary>
		ANIM_PUNCHOUT_FORWARD_HIGH,
		ANIM_PUNCHOUT_FORWARD_LOW,
		ANIM_PUNCHOUT_FORWARD_ONEHAND,
		ANIM_PUNCHOUT_FORWARD_VERYHIGH,
		/// <summary>
		/// Single clip: length 2.8, touchTime 0.3181818.
		/// </summary>
		ANIM_PUNCHOUT_JUMP_OVERBAR,
		/// <summary>
		/// The punchout side pairs use _LEFT/_RIGHT with mirror true on _RIGHT. SIDE_CLOSE has
		/// length 2.8 and touchTime 0.2943182, and SIDE_FAR has 2.866667 and 0.4153409.
		/// </summary>
		ANIM_PUNCHOUT_SIDE_CLOSE_LEFT,
		ANIM_PUNCHOUT_SIDE_CLOSE_RIGHT,
		ANIM_PUNCHOUT_SIDE_FAR_LEFT,
		ANIM_PUNCHOUT_SIDE_FAR_RIGHT,
		/// <summary>
		/// The two CHANGE clips have no LEFT/RIGHT form. HIGH_CHANGE has length 3.6 and touchTime
		/// 0.6647727, and LOW_CHANGE further down has 2.666667 and 0.719697, the latest touchTime
		/// among the punchout clips.
		/// </summary>
		ANIM_PUNCHOUT_SIDE_HIGH_CHANGE,
		/// <summary>
		/// The SIDE_HIGH pairs share length 3, with touchTime 0.2897727 for CLOSE and 0.3409091 for
		/// FAR.
		/// </summary>
		ANIM_PUNCHOUT_SIDE_HIGH_CLOSE_LEFT,
		ANIM_PUNCHOUT_SIDE_HIGH_CLOSE_RIGHT,
		ANIM_PUNCHOUT_SIDE_HIGH_FAR_LEFT,
		ANIM_PUNCHOUT_SIDE_HIGH_FAR_RIGHT,
		ANIM_PUNCHOUT_SIDE_LOW_CHANGE,
		/// <summary>
		/// The SIDE_LOW pairs: CLOSE has length 2.066667 and touchTime 0.4931818, and FAR has
		/// 2.466667 and 0.4975379.
		/// </summary>
		ANIM_PUNCHOUT_SIDE_LOW_CLOSE_LEFT,
		ANIM_PUNCHOUT_SIDE_LOW_CLOSE_RIGHT,
		ANIM_PUNCHOUT_SIDE_LOW_FAR_LEFT,
		ANIM_PUNCHOUT_SIDE_LOW_FAR_RIGHT,
		/// <summary>
		/// The save clips start with two single entries: FAKE_GROUND has length 2 and touchTime
		/// 0.1390412, and FAKE_GROUND_SIDE has 1.133333 and 0.2350379. FORWARD has 3.133333 and
		/// 0.3536793, and JUMP_BACK has 3.6 and 0.3681818.
		/// </summary>
		ANIM_SAVE_FAKE_GROUND,
		ANIM_SAVE_FAKE_GROUND_SIDE,
		ANIM_SAVE_FORWARD,
		ANIM_SAVE_JUMP_BACK,
		/// <summary>
		/// The LOW pair has length 2.5 and touchTime 0.5600057, with mirror true on _RIGHT, as in
		/// the other save pairs.
		/// </summary>
		ANIM_SAVE_LOW_LEFT,
		ANIM_SAVE_LOW_RIGHT,
		/// <summary>
		/// SIDE_CLOSE has length 2.8 and touchTime 0.3420455. SIDE_HIGH_CLOSE has 3 and 0.2471591,
		/// and SIDE_HIGH has 3.6 and 0.3477273.
		/// </summary>
		ANIM_SAVE_SIDE_CLOSE_LEFT,
		ANIM_SAVE_SIDE_CLOSE_RIGHT,
		ANIM_SAVE_SIDE_HIGH_CLOSE_LEFT,
		ANIM_SAVE_SIDE_HIGH_CLOSE_RIGHT,
		ANIM_SAVE_SIDE_HIGH_LEFT,
		ANIM_SAVE_SIDE_HIGH_RIGHT,
		/// <summary>
		/// The two WRONG clips (SIDE_HIGH_WRONG at length 3.4 and SIDE_LOW_WRONG at 2.666667) are
		/// the save entries with touchTime 0.
		/// </summary>
		ANIM_SAVE_SIDE_HIGH_WRONG,
		/// <summary>
		/// ANIM_SAVE_SIDE_LEFT and ANIM_SAVE_SIDE_RIGHT share length 2.333333 and touchTime
		/// 0.371904, but the enum puts the SIDE_LOW members between them because of name ordering.
		/// </summary>
		ANIM_SAVE_SIDE_LEFT,
		/// <summary>
		/// The SIDE_LOW_CLOSE pair keeps length 2.333333 with touchTime 0.3844697, mirror true on
		/// _RIGHT.
		/// </summary>
		ANIM_SAVE_SIDE_LOW_CLOSE_LEFT,
		ANIM_SAVE_SIDE_LOW_CLOSE_RIGHT,
		ANIM_SAVE_SIDE_LOW_WRONG,
		ANIM_SAVE_SIDE_RIGHT,
		/// <summary>
		/// The human wall clips have touchTime 0. The three plain variants have length 2, and only
		/// "human_wall_2" sets mirror true. The two JUMP variants share length 1.066667.
		/// </summary>
		ANIM_HUMAN_WALL,
		ANIM_HUMAN_WALL_1,
		ANIM_HUMAN_WALL_2,
		ANIM_HUMAN_WALL_JUMP,
		ANIM_HUMAN_WALL_JUMP_1,
		/// <summary>
		/// The freekick clips: RUN_FREEKICK (length 2.133333) and STAND_FREEKICK (1.666667) have
		/// touchTime 0, while the shoot variants carry one. ARC has length 0.7666667 and touchTime
		/// 0.3028147, LIGHT has 0.7333333 and 0.2666667, and STRONG has 1.133333 and 0.5698863.
		/// </summary>
		ANIM_RUN_FREEKICK,
		ANIM_SHOOT_FREEKICK_ARC,
		ANIM_SHOOT_FREEKICK_LIGHT,
		ANIM_SHOOT_FREEKICK_STRONG,
		ANIM_STAND_FREEKICK,
		/// <summary>
		/// "guard" is a single clip with length 1.333333, touchTime 0 and mirror false.
		/// </summary>
		ANIM_GUARD,
		/// <summary>
		/// The two transverse move clips share length 0.3611111 and both keep mirror false; REVERSE
		/// is a separate clip, not a mirrored twin.
		/// </summary>
		ANIM_MOVE_TRANSVERSE,
		ANIM_MOVE_TRANSVERSE_REVERSE,
		/// <summary>
		/// The locomotion clips have touchTime 0. "run" has length 0.6333334 and is the only one of
		/// this block with mirror true. RUN_BACK has 0.6666667, SPRINT 0.5, STAND 1.4, WALK
		/// 1.033333 and WALK_BACK 1.2.
		/// </summary>
		ANIM_RUN,
		ANIM_RUN_BACK,
		ANIM_SPRINT,
		ANIM_STAND,
		ANIM_WALK,
		ANIM_WALK_BACK,
		/// <summary>
		/// Both walk transverse clips have length 0.4333334 and mirror false, like the move
		/// transverse pair above.
		/// </summary>
		ANIM_WALK_TRANSVERSE,
		ANIM_WALK_TRANSVERSE_REVERSE,
		/// <summary>
		/// The catch-holding movement clips have touchTime 0. CATCH has length 1.333333, CATCH_WALK
		/// 1.166667, and both CATCH_WALK_TRANSVERSE and CATCH_WALKBACK 1.233333.
		/// </summary>
		ANIM_CATCH,
		ANIM_CATCH_WALK,
		ANIM_CATCH_WALK_TRANSVERSE,
		ANIM_CATCH_WALKBACK,
		/// <summary>
		/// The goalkeeper distribution clips have the largest touchTimes in Table. KICKOUT_GK_FAR
		/// has length 2.266667 and touchTime 1.133333, exactly half. KICKOUT_GK_HIGH keeps that
		/// length with touchTime 0.6632576.
		/// </summary>
		ANIM_KICKOUT_GK_FAR,
		ANIM_KICKOUT_GK_HIGH,
		/// <summary>
		/// THROW_GK has length 2.266667 and touchTime 0.7738345, THROW_GK_LOW has 2 and 0.7556818,
		/// and THROW_IN_THROW below has 2 and 1.079452.
		/// </summary>
		ANIM_THROW_GK,
		ANIM_THROW_GK_LOW,
		ANIM_THROW_IN_THROW,
		/// <summary>
		/// The reaction clips have touchTime 0 and mirror false. DODGE has length 2.333333, FALL
		/// 3.6, INJURY 1.933333, STAGGER 1.166667, STAGGER_FAST 0.7666667 and STAND_UP 0.4333334.
		/// </summary>
		ANIM_DODGE,
		ANIM_FALL,
		ANIM_INJURY,
		ANIM_STAGGER,
		ANIM_STAGGER_FAST,
		ANIM_STAND_UP,
		/// <summary>
		/// Single clip: length 0.6666667, touchTime 0.183895.
		/// </summary>
		ANIM_KICK_MIDDLE,
		/// <summary>
		/// The pass_center pair uses _L/_R with mirror true on _R. It has length 1.166667 and
		/// touchTime 0.2355646, the same numbers as the PASS_LONG_90 pair.
		/// </summary>
		ANIM_PASS_CENTER_L,
		ANIM_PASS_CENTER_R,
		/// <summary>
		/// The PASS_LONG_135 and 180 pairs share length 0.9333333 and touchTime 0.3442358. The 45
		/// pair has length 0.9333334 and touchTime 0.2200758, and each of these pairs has mirror
		/// true on _R.
		/// </summary>
		ANIM_PASS_LONG_135_L,
		ANIM_PASS_LONG_135_R,
		ANIM_PASS_LONG_180_L,
		ANIM_PASS_LONG_180_R,
		ANIM_PASS_LONG_45_L,
		ANIM_PASS_LONG_45_R,
		/// <summary>
		/// The PASS_LONG_90 pair has length 1.166667 and touchTime 0.2355646.
		/// </summary>
		ANIM_PASS_LONG_90_L,
		ANIM_PASS_LONG_90_R,
		/// <summary>
		/// ANIM_PASS_LONG_L and ANIM_PASS_LONG_R share length 0.7333333 and touchTime 0.2666667,
		/// with PASS_LONG_OUTSIDE between them in the enum.
		/// </summary>
		ANIM_PASS_LONG_L,
		/// <summary>
		/// Single clip: length 1.666667, touchTime 0.1751894. PASS_LONG_STRONG has length 1.333333
		/// and touchTime 0.4943177.
		/// </summary>
		ANIM_PASS_LONG_OUTSIDE,
		ANIM_PASS_LONG_R,
		ANIM_PASS_LONG_STRONG,
		/// <summary>
		/// The short pass clips have no _L/_R suffixes. PASS_SHORT has length 0.5 and touchTime
		/// 0.1685225. PASS_SHORT_135 (0.4333334, 0.1968056) and PASS_SHORT_180 (0.4666667,
		/// 0.2611742) have mirror true.
		/// </summary>
		ANIM_PASS_SHORT,
		ANIM_PASS_SHORT_135,
		ANIM_PASS_SHORT_180,
		/// <summary>
		/// PASS_SHORT_45 has length 0.5 and touchTime 0.1321023, and PASS_SHORT_90 has 0.5333334
		/// and 0.169697, both with mirror false.
		/// </summary>
		ANIM_PASS_SHORT_45,
		ANIM_PASS_SHORT_90,
		/// <summary>
		/// The two HEEL clips repeat the length and touchTime of PASS_SHORT_135 and PASS_SHORT_180
		/// but with mirror false. The pairs therefore differ only in the mirror flag and the ID.
		/// </summary>
		ANIM_PASS_SHORT_HEEL_135,
		ANIM_PASS_SHORT_HEEL_180,
		/// <summary>
		/// The OUTSIDE clips share length 0.4666667. Plain OUTSIDE has touchTime 0.1020833, and the
		/// 45 and 90 variants share 0.1670455.
		/// </summary>
		ANIM_PASS_SHORT_OUTSIDE,
		ANIM_PASS_SHORT_OUTSIDE_45,
		ANIM_PASS_SHORT_OUTSIDE_90,
		/// <summary>
		/// With ANIM_NONE at -1, this takes the value one past the last clip, 346, which equals the
		/// number of real clip IDs. No Table entry uses it, so it works as a count or upper bound;
		/// adding a member before it raises it by one.
		/// </summary>
		ANIM_COUNT
	}

	/// <summary>
	/// When true, the clip is meant to play flipped. In pairs the flag sits on one side only, but
	/// which side varies: "run_turn_run_135_rr" has true, while "run_dribble_ll" and "lob_ll" carry
	/// it on the _LL entry instead.
	/// </summary>
	public bool mirror;
	/// <summary>
	/// True only for the first five entries, from "move_blend_l" to "strafe_blend_r". Those entries
	/// also have length and touchTime 0.
	/// </summary>
	public bool blendTree;
	/// <summary>
	/// Stored as a fixed literal per entry. It is 0 for the blend-tree entries and positive
	/// elsewhere, for example 0.2888889 for "run_turn_run_135_ll" and 3.6 for "fall". Twins usually
	/// share the same value, so the flip does not change it.
	/// </summary>
	public float length;
	/// <summary>
	/// Links a string-keyed entry back to its enum member. The key is the member name lower-cased
	/// without the ANIM_ prefix, as in "shoot_lr" for ANIM_SHOOT_LR. Renaming a member therefore
	/// means editing both the member and the matching key.
	/// </summary>
	public EANIMATION animID;
	/// <summary>
	/// Zero for the blend, turn, strafe, locomotion, reaction and some goalkeeper clips, and
	/// positive for the rest. In Table each nonzero touchTime lies below its entry's length. For
	/// example, "shoot_lr" has 0.3295451 against length 0.8888889, and "kickout_gk_far" has exactly
	/// half of 2.266667.
	/// </summary>
	public float touchTime;

	/// <summary>
	/// Filled by a collection initializer, which calls Add for each pair, so a repeated key would
	/// throw during static initialization and make the whole class unusable. The readonly modifier
	/// fixes only the reference: entries can still be added, removed or changed at run time.
	/// Lookups use the default string comparer and are case-sensitive, so "Shoot_LR" misses. The
	/// indexer throws KeyNotFoundException on a missing key, while TryGetValue returns false.
	/// </summary>
	public static readonly Dictionary<string, AnimationInfo> Table = new Dictionary<string, AnimationInfo>
	{
		{
			"move_blend_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = true,
				length = 0f,
				animID = EANIMATION.ANIM_MOVE_BLEND_L,
				touchTime = 0f
			}
		},
		{
			"move_blend_r",
			new AnimationInfo
			{
				mirror = false,
				blendTree = true,
				length = 0f,
				animID = EANIMATION.ANIM_MOVE_BLEND_R,
				touchTime = 0f
			}
		},
		{
			"move_hold_ball_blend",
			new AnimationInfo
			{
				mirror = false,
				blendTree = true,
				length = 0f,
				animID = EANIMATION.ANIM_MOVE_HOLD_BALL_BLEND,
				touchTime = 0f
			}
		},
		{
			"strafe_blend_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = true,
				length = 0f,
				animID = EANIMATION.ANIM_STRAFE_BLEND_L,
				touchTime = 0f
			}
		},
		{
			"strafe_blend_r",
			new AnimationInfo
			{
				mirror = false,
				blendTree = true,
				length = 0f,
				animID = EANIMATION.ANIM_STRAFE_BLEND_R,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_135_LL,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_135_RR,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_180_LL,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_180_RR,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.22f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_45_LL,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.22f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_45_RR,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_90_LL,
				touchTime = 0f
			}
		},
		{
			"run_turn_run_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2f,
				animID = EANIMATION.ANIM_RUN_TURN_RUN_90_RR,
				touchTime = 0f
			}
		},
		{
			"runback_turn_run_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_RUNBACK_TURN_RUN_180_LL,
				touchTime = 0f
			}
		},
		{
			"runback_turn_run_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_RUNBACK_TURN_RUN_180_RR,
				touchTime = 0f
			}
		},
		{
			"runback_turn_run_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2666667f,
				animID = EANIMATION.ANIM_RUNBACK_TURN_RUN_90_LL,
				touchTime = 0f
			}
		},
		{
			"runback_turn_run_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2666667f,
				animID = EANIMATION.ANIM_RUNBACK_TURN_RUN_90_RR,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_135_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_135_LR,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_135_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_135_RL,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_180_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_180_LR,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_180_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_180_RL,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_45_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_45_LR,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_45_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2888889f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_45_RL,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_90_LL,
				touchTime = 0f
			}
		},
		{
			"sprint_turn_run_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_SPRINT_TURN_RUN_90_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3555556f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_135_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3555556f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_135_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_180_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3777778f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_180_LR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_180_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3777778f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_180_RL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2666667f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_45_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2666667f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_45_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3555556f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_90_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_run_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3555556f,
				animID = EANIMATION.ANIM_WALK_TURN_RUN_90_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_135_1_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.688889f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_135_1_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_135_1_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.688889f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_135_1_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4888889f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_135_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4888889f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_135_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.2f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_180_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.2f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_180_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_45_1_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5111111f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_45_1_LR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_45_1_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5111111f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_45_1_RL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3111111f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_45_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3111111f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_45_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_90_1_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4444444f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_90_1_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_90_1_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4444444f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_90_1_RR,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_90_LL,
				touchTime = 0f
			}
		},
		{
			"walk_turn_walk_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4444445f,
				animID = EANIMATION.ANIM_WALK_TURN_WALK_90_RR,
				touchTime = 0f
			}
		},
		{
			"run_dribble_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7777778f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_135_LL,
				touchTime = 0.1955103f
			}
		},
		{
			"run_dribble_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7777778f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_135_RR,
				touchTime = 0.1955103f
			}
		},
		{
			"run_dribble_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6111111f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_180_LL,
				touchTime = 0.2077242f
			}
		},
		{
			"run_dribble_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6111111f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_180_RR,
				touchTime = 0.2077242f
			}
		},
		{
			"run_dribble_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_45_LL,
				touchTime = 0.03021113f
			}
		},
		{
			"run_dribble_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_45_RR,
				touchTime = 0.03021113f
			}
		},
		{
			"run_dribble_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5555555f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_90_LL,
				touchTime = 0.1390509f
			}
		},
		{
			"run_dribble_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5555555f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_90_RR,
				touchTime = 0.1390509f
			}
		},
		{
			"run_dribble_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_LL,
				touchTime = 0.07266413f
			}
		},
		{
			"run_dribble_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_RUN_DRIBBLE_RR,
				touchTime = 0.07266413f
			}
		},
		{
			"sprint_dribble_135_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8333333f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_135_LR,
				touchTime = 0.1818031f
			}
		},
		{
			"sprint_dribble_135_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333333f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_135_RL,
				touchTime = 0.1818031f
			}
		},
		{
			"sprint_dribble_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.055556f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_180_LL,
				touchTime = 0.1679514f
			}
		},
		{
			"sprint_dribble_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.055556f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_180_RR,
				touchTime = 0.1679514f
			}
		},
		{
			"sprint_dribble_22_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_22_LL,
				touchTime = 0.03824391f
			}
		},
		{
			"sprint_dribble_22_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_22_RR,
				touchTime = 0.03824391f
			}
		},
		{
			"sprint_dribble_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_45_LL,
				touchTime = 0.08490323f
			}
		},
		{
			"sprint_dribble_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_45_RR,
				touchTime = 0.08490323f
			}
		},
		{
			"sprint_dribble_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3888889f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_90_LL,
				touchTime = 0.2521953f
			}
		},
		{
			"sprint_dribble_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3888889f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_90_RR,
				touchTime = 0.2521953f
			}
		},
		{
			"sprint_dribble_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_LL,
				touchTime = 0.03708776f
			}
		},
		{
			"sprint_dribble_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1944444f,
				animID = EANIMATION.ANIM_SPRINT_DRIBBLE_RR,
				touchTime = 0.03708776f
			}
		},
		{
			"stand_dribble_1_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1388889f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_1_LL,
				touchTime = 0.03257998f
			}
		},
		{
			"stand_dribble_1_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1388889f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_1_RR,
				touchTime = 0.03257998f
			}
		},
		{
			"stand_dribble_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7222223f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_135_LL,
				touchTime = 0.1456624f
			}
		},
		{
			"stand_dribble_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7222223f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_135_RR,
				touchTime = 0.1456624f
			}
		},
		{
			"stand_dribble_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333333f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_180_LL,
				touchTime = 0.4032753f
			}
		},
		{
			"stand_dribble_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8333333f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_180_RR,
				touchTime = 0.4032753f
			}
		},
		{
			"stand_dribble_45_1_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_45_1_LL,
				touchTime = 0.02042305f
			}
		},
		{
			"stand_dribble_45_1_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_45_1_RR,
				touchTime = 0.02042305f
			}
		},
		{
			"stand_dribble_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_45_LL,
				touchTime = 0.03021113f
			}
		},
		{
			"stand_dribble_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.1666667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_45_RR,
				touchTime = 0.03021113f
			}
		},
		{
			"stand_dribble_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4166667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_90_LL,
				touchTime = 0.1694701f
			}
		},
		{
			"stand_dribble_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4166667f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_90_RR,
				touchTime = 0.1694701f
			}
		},
		{
			"stand_dribble_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.2777778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_LL,
				touchTime = 0.03433418f
			}
		},
		{
			"stand_dribble_low_135_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5277778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_LOW_135_LR,
				touchTime = 0.1462755f
			}
		},
		{
			"stand_dribble_low_135_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5277778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_LOW_135_RL,
				touchTime = 0.1462755f
			}
		},
		{
			"stand_dribble_low_90_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5277778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_LOW_90_LR,
				touchTime = 0f
			}
		},
		{
			"stand_dribble_low_90_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5277778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_LOW_90_RL,
				touchTime = 0f
			}
		},
		{
			"stand_dribble_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.2777778f,
				animID = EANIMATION.ANIM_STAND_DRIBBLE_RR,
				touchTime = 0.03433418f
			}
		},
		{
			"walk_dribble_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3611111f,
				animID = EANIMATION.ANIM_WALK_DRIBBLE_LL,
				touchTime = 0.05847314f
			}
		},
		{
			"walk_dribble_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3611111f,
				animID = EANIMATION.ANIM_WALK_DRIBBLE_RR,
				touchTime = 0.05847314f
			}
		},
		{
			"strafe_back",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_STRAFE_BACK,
				touchTime = 0f
			}
		},
		{
			"strafe_back1",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_STRAFE_BACK1,
				touchTime = 0f
			}
		},
		{
			"strafe_forward",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9666667f,
				animID = EANIMATION.ANIM_STRAFE_FORWARD,
				touchTime = 0f
			}
		},
		{
			"strafe_stand",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6333334f,
				animID = EANIMATION.ANIM_STRAFE_STAND,
				touchTime = 0f
			}
		},
		{
			"strafe_transverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_STRAFE_TRANSVERSE,
				touchTime = 0f
			}
		},
		{
			"diving",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.755556f,
				animID = EANIMATION.ANIM_DIVING,
				touchTime = 0.1969019f
			}
		},
		{
			"diving_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.577778f,
				animID = EANIMATION.ANIM_DIVING_45_LL,
				touchTime = 0.2709596f
			}
		},
		{
			"diving_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.577778f,
				animID = EANIMATION.ANIM_DIVING_45_RR,
				touchTime = 0.2709596f
			}
		},
		{
			"lob_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_LOB_LL,
				touchTime = 0.1170986f
			}
		},
		{
			"lob_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_LOB_RR,
				touchTime = 0.1170986f
			}
		},
		{
			"shoot_135_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_135_LL,
				touchTime = 0.2294906f
			}
		},
		{
			"shoot_135_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_135_RR,
				touchTime = 0.2294906f
			}
		},
		{
			"shoot_180_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_180_LL,
				touchTime = 0.2294906f
			}
		},
		{
			"shoot_180_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_180_RR,
				touchTime = 0.2294906f
			}
		},
		{
			"shoot_45_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_45_LR,
				touchTime = 0.1467172f
			}
		},
		{
			"shoot_45_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_45_RL,
				touchTime = 0.1467172f
			}
		},
		{
			"shoot_90_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_SHOOT_90_LR,
				touchTime = 0.130303f
			}
		},
		{
			"shoot_90_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_SHOOT_90_RL,
				touchTime = 0.130303f
			}
		},
		{
			"shoot_arc_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5111111f,
				animID = EANIMATION.ANIM_SHOOT_ARC_LL,
				touchTime = 0.2018765f
			}
		},
		{
			"shoot_arc_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5111111f,
				animID = EANIMATION.ANIM_SHOOT_ARC_RR,
				touchTime = 0.2018765f
			}
		},
		{
			"shoot_bicycle_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.422222f,
				animID = EANIMATION.ANIM_SHOOT_BICYCLE_LL,
				touchTime = 0.3376915f
			}
		},
		{
			"shoot_bicycle_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 3.422222f,
				animID = EANIMATION.ANIM_SHOOT_BICYCLE_RR,
				touchTime = 0.3376915f
			}
		},
		{
			"shoot_light_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4888889f,
				animID = EANIMATION.ANIM_SHOOT_LIGHT_LR,
				touchTime = 0.1777778f
			}
		},
		{
			"shoot_light_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4888889f,
				animID = EANIMATION.ANIM_SHOOT_LIGHT_RL,
				touchTime = 0.1777778f
			}
		},
		{
			"shoot_low_45_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_SHOOT_LOW_45_LR,
				touchTime = 0.1988636f
			}
		},
		{
			"shoot_low_45_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5555556f,
				animID = EANIMATION.ANIM_SHOOT_LOW_45_RL,
				touchTime = 0.1988636f
			}
		},
		{
			"shoot_low_90_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SHOOT_LOW_90_LL,
				touchTime = 0.1772727f
			}
		},
		{
			"shoot_low_90_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5777778f,
				animID = EANIMATION.ANIM_SHOOT_LOW_90_RR,
				touchTime = 0.1772727f
			}
		},
		{
			"shoot_low_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_SHOOT_LOW_LL,
				touchTime = 0.1988636f
			}
		},
		{
			"shoot_low_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_SHOOT_LOW_RR,
				touchTime = 0.1988636f
			}
		},
		{
			"shoot_lr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8888889f,
				animID = EANIMATION.ANIM_SHOOT_LR,
				touchTime = 0.3295451f
			}
		},
		{
			"shoot_outside_lr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7111111f,
				animID = EANIMATION.ANIM_SHOOT_OUTSIDE_LR,
				touchTime = 0.1515152f
			}
		},
		{
			"shoot_outside_rl",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7111111f,
				animID = EANIMATION.ANIM_SHOOT_OUTSIDE_RL,
				touchTime = 0.1515152f
			}
		},
		{
			"shoot_push_45_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4f,
				animID = EANIMATION.ANIM_SHOOT_PUSH_45_LL,
				touchTime = 0.1545455f
			}
		},
		{
			"shoot_push_45_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4f,
				animID = EANIMATION.ANIM_SHOOT_PUSH_45_RR,
				touchTime = 0.1545455f
			}
		},
		{
			"shoot_push_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3777778f,
				animID = EANIMATION.ANIM_SHOOT_PUSH_LL,
				touchTime = 0.1116162f
			}
		},
		{
			"shoot_push_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3777778f,
				animID = EANIMATION.ANIM_SHOOT_PUSH_RR,
				touchTime = 0.1116162f
			}
		},
		{
			"shoot_quick_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_QUICK_LL,
				touchTime = 0.1767677f
			}
		},
		{
			"shoot_quick_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_SHOOT_QUICK_RR,
				touchTime = 0.1767677f
			}
		},
		{
			"shoot_rl",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8888889f,
				animID = EANIMATION.ANIM_SHOOT_RL,
				touchTime = 0.3295451f
			}
		},
		{
			"shoot_side_high_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.444444f,
				animID = EANIMATION.ANIM_SHOOT_SIDE_HIGH_LL,
				touchTime = 0.2430556f
			}
		},
		{
			"shoot_side_high_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.444444f,
				animID = EANIMATION.ANIM_SHOOT_SIDE_HIGH_RR,
				touchTime = 0.2430556f
			}
		},
		{
			"shoot_side_low_ll",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.222222f,
				animID = EANIMATION.ANIM_SHOOT_SIDE_LOW_LL,
				touchTime = 0.1767677f
			}
		},
		{
			"shoot_side_low_rr",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.222222f,
				animID = EANIMATION.ANIM_SHOOT_SIDE_LOW_RR,
				touchTime = 0.1767677f
			}
		},
		{
			"shoot_slide_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.022222f,
				animID = EANIMATION.ANIM_SHOOT_SLIDE_LL,
				touchTime = 0.1220682f
			}
		},
		{
			"shoot_slide_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.022222f,
				animID = EANIMATION.ANIM_SHOOT_SLIDE_RR,
				touchTime = 0.1220682f
			}
		},
		{
			"run_heading_135_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4222223f,
				animID = EANIMATION.ANIM_RUN_HEADING_135_L,
				touchTime = 0.1589108f
			}
		},
		{
			"run_heading_135_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4222223f,
				animID = EANIMATION.ANIM_RUN_HEADING_135_R,
				touchTime = 0.1589108f
			}
		},
		{
			"run_heading_180_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_RUN_HEADING_180_L,
				touchTime = 0.1592998f
			}
		},
		{
			"run_heading_180_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6222222f,
				animID = EANIMATION.ANIM_RUN_HEADING_180_R,
				touchTime = 0.1592998f
			}
		},
		{
			"run_heading_jump_135_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_135_L,
				touchTime = 0.2678337f
			}
		},
		{
			"run_heading_jump_135_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_135_R,
				touchTime = 0.2678337f
			}
		},
		{
			"run_heading_jump_180_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_180_L,
				touchTime = 0.4725235f
			}
		},
		{
			"run_heading_jump_180_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_180_R,
				touchTime = 0.4725235f
			}
		},
		{
			"run_heading_jump_90_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_90_L,
				touchTime = 0.4682713f
			}
		},
		{
			"run_heading_jump_90_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_90_R,
				touchTime = 0.4682713f
			}
		},
		{
			"run_heading_jump_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_L,
				touchTime = 0.5412108f
			}
		},
		{
			"run_heading_jump_lookback_180",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.333333f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_LOOKBACK_180,
				touchTime = 0.3559445f
			}
		},
		{
			"run_heading_jump_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_R,
				touchTime = 0.5412108f
			}
		},
		{
			"run_heading_jump_strong_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_RUN_HEADING_JUMP_STRONG_90,
				touchTime = 0.3384391f
			}
		},
		{
			"run_heading_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3111111f,
				animID = EANIMATION.ANIM_RUN_HEADING_L,
				touchTime = 0.111597f
			}
		},
		{
			"run_heading_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.3111111f,
				animID = EANIMATION.ANIM_RUN_HEADING_R,
				touchTime = 0.111597f
			}
		},
		{
			"runback_heading_jumpback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5111111f,
				animID = EANIMATION.ANIM_RUNBACK_HEADING_JUMPBACK,
				touchTime = 0.2494043f
			}
		},
		{
			"runback_heading_jumpback_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8666667f,
				animID = EANIMATION.ANIM_RUNBACK_HEADING_JUMPBACK_90,
				touchTime = 0.3489424f
			}
		},
		{
			"stand_heading_180_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7777779f,
				animID = EANIMATION.ANIM_STAND_HEADING_180_L,
				touchTime = 0.1344517f
			}
		},
		{
			"stand_heading_180_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7777779f,
				animID = EANIMATION.ANIM_STAND_HEADING_180_R,
				touchTime = 0.1344517f
			}
		},
		{
			"stand_heading_90_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8666667f,
				animID = EANIMATION.ANIM_STAND_HEADING_90_L,
				touchTime = 0.1858497f
			}
		},
		{
			"stand_heading_90_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8666667f,
				animID = EANIMATION.ANIM_STAND_HEADING_90_R,
				touchTime = 0.1858497f
			}
		},
		{
			"stand_heading_jump_90_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_HEADING_JUMP_90_L,
				touchTime = 0.456652f
			}
		},
		{
			"stand_heading_jump_90_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_HEADING_JUMP_90_R,
				touchTime = 0.456652f
			}
		},
		{
			"stand_heading_jump_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_HEADING_JUMP_L,
				touchTime = 0.5078984f
			}
		},
		{
			"stand_heading_jump_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_HEADING_JUMP_R,
				touchTime = 0.5078984f
			}
		},
		{
			"stand_heading_jumpback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7777779f,
				animID = EANIMATION.ANIM_STAND_HEADING_JUMPBACK,
				touchTime = 0.3369803f
			}
		},
		{
			"stand_heading_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7111111f,
				animID = EANIMATION.ANIM_STAND_HEADING_L,
				touchTime = 0.1151471f
			}
		},
		{
			"stand_heading_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7111111f,
				animID = EANIMATION.ANIM_STAND_HEADING_R,
				touchTime = 0.1151471f
			}
		},
		{
			"catch_back_ground",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8666667f,
				animID = EANIMATION.ANIM_CATCH_BACK_GROUND,
				touchTime = 0.2701254f
			}
		},
		{
			"pickup_back_air_right",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_PICKUP_BACK_AIR_RIGHT,
				touchTime = 0.2587561f
			}
		},
		{
			"run_touch_chest_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8000001f,
				animID = EANIMATION.ANIM_RUN_TOUCH_CHEST_HIGH,
				touchTime = 0.2083885f
			}
		},
		{
			"run_touch_chest_jump",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_RUN_TOUCH_CHEST_JUMP,
				touchTime = 0.5778264f
			}
		},
		{
			"run_touch_chest_jumpback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_RUN_TOUCH_CHEST_JUMPBACK,
				touchTime = 0.5625091f
			}
		},
		{
			"run_touch_head_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3666667f,
				animID = EANIMATION.ANIM_RUN_TOUCH_HEAD_HIGH,
				touchTime = 0.1051058f
			}
		},
		{
			"run_touch_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4f,
				animID = EANIMATION.ANIM_RUN_TOUCH_LOW,
				touchTime = 0.2039387f
			}
		},
		{
			"run_touch_low_45",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6f,
				animID = EANIMATION.ANIM_RUN_TOUCH_LOW_45,
				touchTime = 0.2061269f
			}
		},
		{
			"run_touch_middle",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_RUN_TOUCH_MIDDLE,
				touchTime = 0.2027717f
			}
		},
		{
			"stand_touch_chest_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH,
				touchTime = 0.3485777f
			}
		},
		{
			"stand_touch_chest_high_135_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_135_LEFT,
				touchTime = 0.1440554f
			}
		},
		{
			"stand_touch_chest_high_135_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_135_RIGHT,
				touchTime = 0.1440554f
			}
		},
		{
			"stand_touch_chest_high_45_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_45_LEFT,
				touchTime = 0.2189643f
			}
		},
		{
			"stand_touch_chest_high_45_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_45_RIGHT,
				touchTime = 0.2189643f
			}
		},
		{
			"stand_touch_chest_high_90_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_90_LEFT,
				touchTime = 0.202407f
			}
		},
		{
			"stand_touch_chest_high_90_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_HIGH_90_RIGHT,
				touchTime = 0.202407f
			}
		},
		{
			"stand_touch_chest_jump",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP,
				touchTime = 0.4656455f
			}
		},
		{
			"stand_touch_chest_jump_135_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_135_LEFT,
				touchTime = 0.5514223f
			}
		},
		{
			"stand_touch_chest_jump_135_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_135_RIGHT,
				touchTime = 0.5514223f
			}
		},
		{
			"stand_touch_chest_jump_180_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_180_LEFT,
				touchTime = 0.4452225f
			}
		},
		{
			"stand_touch_chest_jump_180_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_180_RIGHT,
				touchTime = 0.4452225f
			}
		},
		{
			"stand_touch_chest_jump_45_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7666667f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_45_LEFT,
				touchTime = 0.4126914f
			}
		},
		{
			"stand_touch_chest_jump_45_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7666667f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_45_RIGHT,
				touchTime = 0.4126914f
			}
		},
		{
			"stand_touch_chest_jump_90_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_90_LEFT,
				touchTime = 0.4850474f
			}
		},
		{
			"stand_touch_chest_jump_90_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMP_90_RIGHT,
				touchTime = 0.4850474f
			}
		},
		{
			"stand_touch_chest_jumpback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8666667f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_JUMPBACK,
				touchTime = 0.4399709f
			}
		},
		{
			"stand_touch_chest_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW,
				touchTime = 0.4398249f
			}
		},
		{
			"stand_touch_chest_low_135_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_135_LEFT,
				touchTime = 0.3026988f
			}
		},
		{
			"stand_touch_chest_low_135_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_135_RIGHT,
				touchTime = 0.3026988f
			}
		},
		{
			"stand_touch_chest_low_180",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8000001f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_180,
				touchTime = 0.3115974f
			}
		},
		{
			"stand_touch_chest_low_180_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8000001f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_180_RIGHT,
				touchTime = 0.3115974f
			}
		},
		{
			"stand_touch_chest_low_45_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_45_LEFT,
				touchTime = 0.2422319f
			}
		},
		{
			"stand_touch_chest_low_45_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_45_RIGHT,
				touchTime = 0.2422319f
			}
		},
		{
			"stand_touch_chest_low_90_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_90_LEFT,
				touchTime = 0.1152444f
			}
		},
		{
			"stand_touch_chest_low_90_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_STAND_TOUCH_CHEST_LOW_90_RIGHT,
				touchTime = 0.1152444f
			}
		},
		{
			"stand_touch_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW,
				touchTime = 0.1094092f
			}
		},
		{
			"stand_touch_low_135_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_135_LEFT,
				touchTime = 0.3032823f
			}
		},
		{
			"stand_touch_low_135_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_135_RIGHT,
				touchTime = 0.3032823f
			}
		},
		{
			"stand_touch_low_180_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_180_LEFT,
				touchTime = 0.3538293f
			}
		},
		{
			"stand_touch_low_180_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_180_RIGHT,
				touchTime = 0.3538293f
			}
		},
		{
			"stand_touch_low_45_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_45_LEFT,
				touchTime = 0.1773888f
			}
		},
		{
			"stand_touch_low_45_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_45_RIGHT,
				touchTime = 0.1773888f
			}
		},
		{
			"stand_touch_low_90_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_90_LEFT,
				touchTime = 0.2018964f
			}
		},
		{
			"stand_touch_low_90_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_LOW_90_RIGHT,
				touchTime = 0.2018964f
			}
		},
		{
			"stand_touch_middle",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE,
				touchTime = 0.2342086f
			}
		},
		{
			"stand_touch_middle_135_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8000001f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_135_LEFT,
				touchTime = 0.2730854f
			}
		},
		{
			"stand_touch_middle_135_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.8000001f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_135_RIGHT,
				touchTime = 0.2730854f
			}
		},
		{
			"stand_touch_middle_180_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_180_LEFT,
				touchTime = 0.2422319f
			}
		},
		{
			"stand_touch_middle_180_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_180_RIGHT,
				touchTime = 0.2422319f
			}
		},
		{
			"stand_touch_middle_45_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_45_LEFT,
				touchTime = 0.2727936f
			}
		},
		{
			"stand_touch_middle_45_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_45_RIGHT,
				touchTime = 0.2727936f
			}
		},
		{
			"stand_touch_middle_90_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_90_LEFT,
				touchTime = 0.2503282f
			}
		},
		{
			"stand_touch_middle_90_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_90_RIGHT,
				touchTime = 0.2503282f
			}
		},
		{
			"stand_touch_middle_jump_135",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_STAND_TOUCH_MIDDLE_JUMP_135,
				touchTime = 0.4398249f
			}
		},
		{
			"intercept_high_close_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.8333334f,
				animID = EANIMATION.ANIM_INTERCEPT_HIGH_CLOSE_0,
				touchTime = 0.30188f
			}
		},
		{
			"intercept_high_close_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_INTERCEPT_HIGH_CLOSE_90,
				touchTime = 0.4769342f
			}
		},
		{
			"intercept_high_far_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_INTERCEPT_HIGH_FAR_0,
				touchTime = 0.2335503f
			}
		},
		{
			"intercept_high_veryfar_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_INTERCEPT_HIGH_VERYFAR_0,
				touchTime = 0.2065076f
			}
		},
		{
			"intercept_low_close_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_CLOSE_0,
				touchTime = 0.1503977f
			}
		},
		{
			"intercept_low_close_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5666667f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_CLOSE_90,
				touchTime = 0.2200289f
			}
		},
		{
			"intercept_low_far_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_FAR_0,
				touchTime = 0.0714389f
			}
		},
		{
			"intercept_low_far_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_FAR_90,
				touchTime = 0.3704989f
			}
		},
		{
			"intercept_low_veryfar_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_VERYFAR_0,
				touchTime = 0.1127983f
			}
		},
		{
			"intercept_low_veryfar_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7f,
				animID = EANIMATION.ANIM_INTERCEPT_LOW_VERYFAR_90,
				touchTime = 0.3689805f
			}
		},
		{
			"intercept_middle_close_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_INTERCEPT_MIDDLE_CLOSE_0,
				touchTime = 0.1026753f
			}
		},
		{
			"intercept_middle_close_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_INTERCEPT_MIDDLE_CLOSE_90,
				touchTime = 0.308026f
			}
		},
		{
			"intercept_middle_far_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_INTERCEPT_MIDDLE_FAR_0,
				touchTime = 0.1106291f
			}
		},
		{
			"intercept_middle_far_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.2f,
				animID = EANIMATION.ANIM_INTERCEPT_MIDDLE_FAR_90,
				touchTime = 0.4399132f
			}
		},
		{
			"intercept_middle_veryfar_0",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_INTERCEPT_MIDDLE_VERYFAR_0,
				touchTime = 0.1388286f
			}
		},
		{
			"tackle",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_TACKLE,
				touchTime = 0.1468919f
			}
		},
		{
			"tackle_slide_ll",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.533333f,
				animID = EANIMATION.ANIM_TACKLE_SLIDE_LL,
				touchTime = 0.1831023f
			}
		},
		{
			"tackle_slide_rr",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.533333f,
				animID = EANIMATION.ANIM_TACKLE_SLIDE_RR,
				touchTime = 0.1831023f
			}
		},
		{
			"catch_jump",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_CATCH_JUMP,
				touchTime = 0.2989247f
			}
		},
		{
			"catch_jump_normal",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.4f,
				animID = EANIMATION.ANIM_CATCH_JUMP_NORMAL,
				touchTime = 0.1801538f
			}
		},
		{
			"catch_jump_veryhigh",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.466667f,
				animID = EANIMATION.ANIM_CATCH_JUMP_VERYHIGH,
				touchTime = 0.4125f
			}
		},
		{
			"catch_kneel",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_CATCH_KNEEL,
				touchTime = 0.3181374f
			}
		},
		{
			"catch_kneel_down",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.666667f,
				animID = EANIMATION.ANIM_CATCH_KNEEL_DOWN,
				touchTime = 0.2651515f
			}
		},
		{
			"catch_stand",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.566667f,
				animID = EANIMATION.ANIM_CATCH_STAND,
				touchTime = 0.3469885f
			}
		},
		{
			"catch_stand_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_CATCH_STAND_HIGH,
				touchTime = 0.2704545f
			}
		},
		{
			"catch_stand_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.466667f,
				animID = EANIMATION.ANIM_CATCH_STAND_LOW,
				touchTime = 0.3223485f
			}
		},
		{
			"catch_stand_middle",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1f,
				animID = EANIMATION.ANIM_CATCH_STAND_MIDDLE,
				touchTime = 0.2073864f
			}
		},
		{
			"overlook_jumpback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.5f,
				animID = EANIMATION.ANIM_OVERLOOK_JUMPBACK,
				touchTime = 0f
			}
		},
		{
			"overlook_jumpside",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_OVERLOOK_JUMPSIDE,
				touchTime = 0f
			}
		},
		{
			"overlook_stand",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.666667f,
				animID = EANIMATION.ANIM_OVERLOOK_STAND,
				touchTime = 0f
			}
		},
		{
			"punchout_forward_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.4f,
				animID = EANIMATION.ANIM_PUNCHOUT_FORWARD_HIGH,
				touchTime = 0.2931818f
			}
		},
		{
			"punchout_forward_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_PUNCHOUT_FORWARD_LOW,
				touchTime = 0.3314394f
			}
		},
		{
			"punchout_forward_onehand",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_PUNCHOUT_FORWARD_ONEHAND,
				touchTime = 0.4772727f
			}
		},
		{
			"punchout_forward_veryhigh",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.066667f,
				animID = EANIMATION.ANIM_PUNCHOUT_FORWARD_VERYHIGH,
				touchTime = 0.4344697f
			}
		},
		{
			"punchout_jump_overbar",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.8f,
				animID = EANIMATION.ANIM_PUNCHOUT_JUMP_OVERBAR,
				touchTime = 0.3181818f
			}
		},
		{
			"punchout_side_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.8f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_CLOSE_LEFT,
				touchTime = 0.2943182f
			}
		},
		{
			"punchout_side_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.8f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_CLOSE_RIGHT,
				touchTime = 0.2943182f
			}
		},
		{
			"punchout_side_far_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.866667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_FAR_LEFT,
				touchTime = 0.4153409f
			}
		},
		{
			"punchout_side_far_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.866667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_FAR_RIGHT,
				touchTime = 0.4153409f
			}
		},
		{
			"punchout_side_high_change",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.6f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_HIGH_CHANGE,
				touchTime = 0.6647727f
			}
		},
		{
			"punchout_side_high_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_HIGH_CLOSE_LEFT,
				touchTime = 0.2897727f
			}
		},
		{
			"punchout_side_high_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_HIGH_CLOSE_RIGHT,
				touchTime = 0.2897727f
			}
		},
		{
			"punchout_side_high_far_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_HIGH_FAR_LEFT,
				touchTime = 0.3409091f
			}
		},
		{
			"punchout_side_high_far_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_HIGH_FAR_RIGHT,
				touchTime = 0.3409091f
			}
		},
		{
			"punchout_side_low_change",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.666667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_LOW_CHANGE,
				touchTime = 0.719697f
			}
		},
		{
			"punchout_side_low_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.066667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_LOW_CLOSE_LEFT,
				touchTime = 0.4931818f
			}
		},
		{
			"punchout_side_low_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.066667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_LOW_CLOSE_RIGHT,
				touchTime = 0.4931818f
			}
		},
		{
			"punchout_side_low_far_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.466667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_LOW_FAR_LEFT,
				touchTime = 0.4975379f
			}
		},
		{
			"punchout_side_low_far_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.466667f,
				animID = EANIMATION.ANIM_PUNCHOUT_SIDE_LOW_FAR_RIGHT,
				touchTime = 0.4975379f
			}
		},
		{
			"save_fake_ground",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_SAVE_FAKE_GROUND,
				touchTime = 0.1390412f
			}
		},
		{
			"save_fake_ground_side",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_SAVE_FAKE_GROUND_SIDE,
				touchTime = 0.2350379f
			}
		},
		{
			"save_forward",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.133333f,
				animID = EANIMATION.ANIM_SAVE_FORWARD,
				touchTime = 0.3536793f
			}
		},
		{
			"save_jump_back",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.6f,
				animID = EANIMATION.ANIM_SAVE_JUMP_BACK,
				touchTime = 0.3681818f
			}
		},
		{
			"save_low_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.5f,
				animID = EANIMATION.ANIM_SAVE_LOW_LEFT,
				touchTime = 0.5600057f
			}
		},
		{
			"save_low_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.5f,
				animID = EANIMATION.ANIM_SAVE_LOW_RIGHT,
				touchTime = 0.5600057f
			}
		},
		{
			"save_side_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.8f,
				animID = EANIMATION.ANIM_SAVE_SIDE_CLOSE_LEFT,
				touchTime = 0.3420455f
			}
		},
		{
			"save_side_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.8f,
				animID = EANIMATION.ANIM_SAVE_SIDE_CLOSE_RIGHT,
				touchTime = 0.3420455f
			}
		},
		{
			"save_side_high_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_SAVE_SIDE_HIGH_CLOSE_LEFT,
				touchTime = 0.2471591f
			}
		},
		{
			"save_side_high_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 3f,
				animID = EANIMATION.ANIM_SAVE_SIDE_HIGH_CLOSE_RIGHT,
				touchTime = 0.2471591f
			}
		},
		{
			"save_side_high_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.6f,
				animID = EANIMATION.ANIM_SAVE_SIDE_HIGH_LEFT,
				touchTime = 0.3477273f
			}
		},
		{
			"save_side_high_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 3.6f,
				animID = EANIMATION.ANIM_SAVE_SIDE_HIGH_RIGHT,
				touchTime = 0.3477273f
			}
		},
		{
			"save_side_high_wrong",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.4f,
				animID = EANIMATION.ANIM_SAVE_SIDE_HIGH_WRONG,
				touchTime = 0f
			}
		},
		{
			"save_side_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_SAVE_SIDE_LEFT,
				touchTime = 0.371904f
			}
		},
		{
			"save_side_low_close_left",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_SAVE_SIDE_LOW_CLOSE_LEFT,
				touchTime = 0.3844697f
			}
		},
		{
			"save_side_low_close_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_SAVE_SIDE_LOW_CLOSE_RIGHT,
				touchTime = 0.3844697f
			}
		},
		{
			"save_side_low_wrong",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.666667f,
				animID = EANIMATION.ANIM_SAVE_SIDE_LOW_WRONG,
				touchTime = 0f
			}
		},
		{
			"save_side_right",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_SAVE_SIDE_RIGHT,
				touchTime = 0.371904f
			}
		},
		{
			"human_wall",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_HUMAN_WALL,
				touchTime = 0f
			}
		},
		{
			"human_wall_1",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_HUMAN_WALL_1,
				touchTime = 0f
			}
		},
		{
			"human_wall_2",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_HUMAN_WALL_2,
				touchTime = 0f
			}
		},
		{
			"human_wall_jump",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_HUMAN_WALL_JUMP,
				touchTime = 0f
			}
		},
		{
			"human_wall_jump_1",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.066667f,
				animID = EANIMATION.ANIM_HUMAN_WALL_JUMP_1,
				touchTime = 0f
			}
		},
		{
			"run_freekick",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.133333f,
				animID = EANIMATION.ANIM_RUN_FREEKICK,
				touchTime = 0f
			}
		},
		{
			"shoot_freekick_arc",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7666667f,
				animID = EANIMATION.ANIM_SHOOT_FREEKICK_ARC,
				touchTime = 0.3028147f
			}
		},
		{
			"shoot_freekick_light",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_SHOOT_FREEKICK_LIGHT,
				touchTime = 0.2666667f
			}
		},
		{
			"shoot_freekick_strong",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.133333f,
				animID = EANIMATION.ANIM_SHOOT_FREEKICK_STRONG,
				touchTime = 0.5698863f
			}
		},
		{
			"stand_freekick",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.666667f,
				animID = EANIMATION.ANIM_STAND_FREEKICK,
				touchTime = 0f
			}
		},
		{
			"guard",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.333333f,
				animID = EANIMATION.ANIM_GUARD,
				touchTime = 0f
			}
		},
		{
			"move_transverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3611111f,
				animID = EANIMATION.ANIM_MOVE_TRANSVERSE,
				touchTime = 0f
			}
		},
		{
			"move_transverse_reverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.3611111f,
				animID = EANIMATION.ANIM_MOVE_TRANSVERSE_REVERSE,
				touchTime = 0f
			}
		},
		{
			"run",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.6333334f,
				animID = EANIMATION.ANIM_RUN,
				touchTime = 0f
			}
		},
		{
			"run_back",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_RUN_BACK,
				touchTime = 0f
			}
		},
		{
			"sprint",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_SPRINT,
				touchTime = 0f
			}
		},
		{
			"stand",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.4f,
				animID = EANIMATION.ANIM_STAND,
				touchTime = 0f
			}
		},
		{
			"walk",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.033333f,
				animID = EANIMATION.ANIM_WALK,
				touchTime = 0f
			}
		},
		{
			"walk_back",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.2f,
				animID = EANIMATION.ANIM_WALK_BACK,
				touchTime = 0f
			}
		},
		{
			"walk_transverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_WALK_TRANSVERSE,
				touchTime = 0f
			}
		},
		{
			"walk_transverse_reverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_WALK_TRANSVERSE_REVERSE,
				touchTime = 0f
			}
		},
		{
			"catch",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.333333f,
				animID = EANIMATION.ANIM_CATCH,
				touchTime = 0f
			}
		},
		{
			"catch_walk",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_CATCH_WALK,
				touchTime = 0f
			}
		},
		{
			"catch_walk_transverse",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.233333f,
				animID = EANIMATION.ANIM_CATCH_WALK_TRANSVERSE,
				touchTime = 0f
			}
		},
		{
			"catch_walkback",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.233333f,
				animID = EANIMATION.ANIM_CATCH_WALKBACK,
				touchTime = 0f
			}
		},
		{
			"kickout_gk_far",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.266667f,
				animID = EANIMATION.ANIM_KICKOUT_GK_FAR,
				touchTime = 1.133333f
			}
		},
		{
			"kickout_gk_high",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.266667f,
				animID = EANIMATION.ANIM_KICKOUT_GK_HIGH,
				touchTime = 0.6632576f
			}
		},
		{
			"throw_gk",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.266667f,
				animID = EANIMATION.ANIM_THROW_GK,
				touchTime = 0.7738345f
			}
		},
		{
			"throw_gk_low",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_THROW_GK_LOW,
				touchTime = 0.7556818f
			}
		},
		{
			"throw_in_throw",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2f,
				animID = EANIMATION.ANIM_THROW_IN_THROW,
				touchTime = 1.079452f
			}
		},
		{
			"dodge",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 2.333333f,
				animID = EANIMATION.ANIM_DODGE,
				touchTime = 0f
			}
		},
		{
			"fall",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 3.6f,
				animID = EANIMATION.ANIM_FALL,
				touchTime = 0f
			}
		},
		{
			"injury",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.933333f,
				animID = EANIMATION.ANIM_INJURY,
				touchTime = 0f
			}
		},
		{
			"stagger",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_STAGGER,
				touchTime = 0f
			}
		},
		{
			"stagger_fast",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7666667f,
				animID = EANIMATION.ANIM_STAGGER_FAST,
				touchTime = 0f
			}
		},
		{
			"stand_up",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_STAND_UP,
				touchTime = 0f
			}
		},
		{
			"kick_middle",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.6666667f,
				animID = EANIMATION.ANIM_KICK_MIDDLE,
				touchTime = 0.183895f
			}
		},
		{
			"pass_center_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_PASS_CENTER_L,
				touchTime = 0.2355646f
			}
		},
		{
			"pass_center_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_PASS_CENTER_R,
				touchTime = 0.2355646f
			}
		},
		{
			"pass_long_135_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333333f,
				animID = EANIMATION.ANIM_PASS_LONG_135_L,
				touchTime = 0.3442358f
			}
		},
		{
			"pass_long_135_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9333333f,
				animID = EANIMATION.ANIM_PASS_LONG_135_R,
				touchTime = 0.3442358f
			}
		},
		{
			"pass_long_180_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333333f,
				animID = EANIMATION.ANIM_PASS_LONG_180_L,
				touchTime = 0.3442358f
			}
		},
		{
			"pass_long_180_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9333333f,
				animID = EANIMATION.ANIM_PASS_LONG_180_R,
				touchTime = 0.3442358f
			}
		},
		{
			"pass_long_45_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_PASS_LONG_45_L,
				touchTime = 0.2200758f
			}
		},
		{
			"pass_long_45_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.9333334f,
				animID = EANIMATION.ANIM_PASS_LONG_45_R,
				touchTime = 0.2200758f
			}
		},
		{
			"pass_long_90_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_PASS_LONG_90_L,
				touchTime = 0.2355646f
			}
		},
		{
			"pass_long_90_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 1.166667f,
				animID = EANIMATION.ANIM_PASS_LONG_90_R,
				touchTime = 0.2355646f
			}
		},
		{
			"pass_long_l",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_PASS_LONG_L,
				touchTime = 0.2666667f
			}
		},
		{
			"pass_long_outside",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.666667f,
				animID = EANIMATION.ANIM_PASS_LONG_OUTSIDE,
				touchTime = 0.1751894f
			}
		},
		{
			"pass_long_r",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.7333333f,
				animID = EANIMATION.ANIM_PASS_LONG_R,
				touchTime = 0.2666667f
			}
		},
		{
			"pass_long_strong",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 1.333333f,
				animID = EANIMATION.ANIM_PASS_LONG_STRONG,
				touchTime = 0.4943177f
			}
		},
		{
			"pass_short",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_PASS_SHORT,
				touchTime = 0.1685225f
			}
		},
		{
			"pass_short_135",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_PASS_SHORT_135,
				touchTime = 0.1968056f
			}
		},
		{
			"pass_short_180",
			new AnimationInfo
			{
				mirror = true,
				blendTree = false,
				length = 0.4666667f,
				animID = EANIMATION.ANIM_PASS_SHORT_180,
				touchTime = 0.2611742f
			}
		},
		{
			"pass_short_45",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5f,
				animID = EANIMATION.ANIM_PASS_SHORT_45,
				touchTime = 0.1321023f
			}
		},
		{
			"pass_short_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.5333334f,
				animID = EANIMATION.ANIM_PASS_SHORT_90,
				touchTime = 0.169697f
			}
		},
		{
			"pass_short_heel_135",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4333334f,
				animID = EANIMATION.ANIM_PASS_SHORT_HEEL_135,
				touchTime = 0.1968056f
			}
		},
		{
			"pass_short_heel_180",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4666667f,
				animID = EANIMATION.ANIM_PASS_SHORT_HEEL_180,
				touchTime = 0.2611742f
			}
		},
		{
			"pass_short_outside",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4666667f,
				animID = EANIMATION.ANIM_PASS_SHORT_OUTSIDE,
				touchTime = 0.1020833f
			}
		},
		{
			"pass_short_outside_45",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4666667f,
				animID = EANIMATION.ANIM_PASS_SHORT_OUTSIDE_45,
				touchTime = 0.1670455f
			}
		},
		{
			"pass_short_outside_90",
			new AnimationInfo
			{
				mirror = false,
				blendTree = false,
				length = 0.4666667f,
				animID = EANIMATION.ANIM_PASS_SHORT_OUTSIDE_90,
				touchTime = 0.1670455f
			}
		}
	};
}
