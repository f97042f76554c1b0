// A player's role in a level, in the order of LevelEditor.RoleTypes.
public enum RoleType
{
    ROLE_FORMATION,
    ROLE_WALL,
    ROLE_STAY,
    ROLE_RUNTO
}
