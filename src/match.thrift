// The Match service that TestRemoteMatch (Assets/Editor/TestRemoteMatch.cs) calls.
namespace netstd match

struct Vector {
  1: double x,
  2: double y,
  3: double z
}

struct Rotation {
  1: double x,
  2: double y,
  3: double z,
  4: double w
}

struct Ball {
  1: i32 capture,
  2: Vector position,
  3: Rotation rotation
}

struct AnimState {
  1: string name,
  2: double time,
  3: bool forceApplyTime
}

struct Player {
  1: Vector position,
  2: Rotation rotation,
  3: Vector velocity,
  4: AnimState anim,
  5: string command
}

struct FrameDetail {
  1: i32 frameCount,
  2: Ball ball,
  3: list<Player> players
}

struct QueryResult {
  1: bool ret,
  2: i32 i,
  3: double d,
  4: bool b,
  5: list<bool> bs,
  6: Vector v
}

service Match {
  i32 start(1: i32 seed, 2: string type),
  i32 teamCount(),
  i32 teamPlayerCount(),
  FrameDetail peekFrame(),
  void setPlayerAnimationInfo(1: i32 team, 2: i32 player, 3: string name, 4: double length, 5: double time),
  void setVector(1: string key, 2: Vector value),
  void setDouble(1: string key, 2: double value),
  void setInteger(1: string key, 2: i32 value),
  void setBoolean(1: string key, 2: bool value),
  QueryResult tryGetVector(1: string key),
  QueryResult tryGetInteger(1: string key),
  QueryResult tryGetFloat(1: string key),
  QueryResult tryGetBoolean(1: string key),
  QueryResult tryGetBooleans(1: string key),
  list<Vector> ballFuturePoses(1: i32 size),
  void backup(1: i32 id),
  void restore(1: i32 id),
  QueryResult getBestScore(1: i32 team, 2: i32 player),
  void setPlayerPosition(1: i32 team, 2: i32 player, 3: Vector pos)
}
