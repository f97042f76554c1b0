namespace match
{
    // The engine's setting names, sent by their ToString().
    public enum MatchSetting
    {
        PARAM_AI_UPDATE_FPS,
        PARAM_BALL_CollisionReduceA,
        PARAM_BALL_CollisionReduceB,
        PARAM_BALL_AirResistance,
        PARAM_BALL_BananaRatio,
        PARAM_BALL_RollingResistance
    }
}
