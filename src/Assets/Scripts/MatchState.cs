// The state a level starts the match in (LevelData.matchState, sent as "matchState").
public enum MatchState
{
    STATE_PLAYING,
    STATE_KICKOFF,
    STATE_FREEKICK,
    STATE_CORNERKICK,
    STATE_GOALKICK,
    STATE_THROWIN
}
