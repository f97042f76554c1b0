// SoccerMatchAI.cpp - a STAND-IN for the native SoccerMatchAI match engine. It is NOT the real AI.
//
// A plain world that lets each test script of the project run: 2 teams of 11 players that stand at
// formation positions and run where they are told, and a ball that is placed, held, kicked, flies,
// bounces and rolls. It answers the keys the scripts read from the input they gave (see DESIGN.md,
// "The engine stand-in"). Unity's conventions: left-handed, Y up, yaw = atan2(dx, dz) in degrees.
// Team 0 attacks +x (the goal at x = +52.4), team 1 attacks -x. The test player is (0, 0).
//
// Build: g++ -std=c++17 -O2 -shared -fPIC -o libSoccerMatchAI.so SoccerMatchAI.cpp
//
// Ball physics (the numbers come from MatchSetting.txt, PARAM_BALL_*, and may be changed later):
//   - gravity 9.81 m/s^2 down;
//   - PARAM_BALL_AirResistance k: linear drag, a = -k v (integrated exactly over each step);
//   - PARAM_BALL_BananaRatio: curve from spin, a = BananaRatio * rotate_speed * (rotate_axis x v), in the air
//     until the first bounce (the ground takes the spin);
//   - PARAM_BALL_CollisionReduceA / B: on a bounce at y = 0.11 the vertical speed is multiplied by A / (A + B),
//     the horizontal speed is kept; when less than 1 m/s of vertical speed is left the ball rolls;
//   - PARAM_BALL_RollingResistance R: a rolling ball slows by R m/s^2 (plus the air drag) until it rests.
// A kick "through a point" gets the launch velocity from the analytic solution for gravity, linear
// drag and the curve of a spin about the vertical (horizontal speed ball_speed, default 20 m/s, more
// when the point is out of reach); with spin the aim is then corrected a few times by simulating the
// flight, so the ball passes the point (to a few cm). A kick is taken at the next update, so the spin
// keys sent just after it count. Crossing x = +-52.4 inside a goal mouth is a goal; going over the
// lines elsewhere (|x| > 52.5, |z| > 34) has failed; either way the ball stops there.

#include <cmath>
#include <complex>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <map>
#include <random>
#include <string>

namespace {

// ---------------------------------------------------------------- constants

const int TEAMS = 2;
const int PLAYERS = 11;
const double BALL_RADIUS = 0.11;
const double GRAVITY = 9.81;
const double GOAL_X = 52.4;          // where a ball is in a goal (mouth |z| < 3.65, below 2.38)
const double GOAL_HALF_WIDTH = 3.65;
const double GOAL_HEIGHT = 2.38;
const double HALF_LENGTH = 52.5;     // pitch 105 x 68
const double HALF_WIDTH = 34.0;
const int DEFAULT_FORMATION = 0xA06C1B;  // 4-4-2
const double DEFAULT_RUN_SPEED = 5.0;
const double DEFAULT_KICK_SPEED = 20.0;
const double HELD_BALL_AHEAD = 0.5;
const double MIN_BOUNCE_SPEED = 1.0;     // below this vertical speed after a bounce the ball rolls
const double REST_SPEED = 0.05;          // below this rolling speed the ball rests

// RoleType, in the order of LevelEditor.RoleTypes
const int ROLE_STAY = 2;
const int ROLE_RUNTO = 3;

// ---------------------------------------------------------------- small vector

struct Vec {
    double x, y, z;
};

Vec operator+(Vec a, Vec b) { return {a.x + b.x, a.y + b.y, a.z + b.z}; }
Vec operator-(Vec a, Vec b) { return {a.x - b.x, a.y - b.y, a.z - b.z}; }
Vec operator*(Vec a, double s) { return {a.x * s, a.y * s, a.z * s}; }
Vec cross(Vec a, Vec b) { return {a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x}; }
double dot(Vec a, Vec b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
double length(Vec a) { return std::sqrt(dot(a, a)); }
double flat_distance(Vec a, Vec b) { return std::hypot(a.x - b.x, a.z - b.z); }
Vec lerp(Vec a, Vec b, double f) { return a + (b - a) * f; }

// ---------------------------------------------------------------- the world

struct Player {
    Vec pos;
    double yaw;        // degrees, Unity's yaw: atan2(dx, dz) of the facing
    Vec vel;           // the run velocity
    bool running;      // running to target
    Vec target;
    double animTime;   // time of the (one) animation, running on with the frames
};

struct Ball {
    Vec pos;
    Vec vel;
    double rot[4];     // quaternion x, y, z, w
    int holder;        // (team << 16) | player, or -1
    bool resting;      // a free ball that does not move (placed, or rolled to rest)
    double spin;       // rotate_speed at the kick
    Vec spinAxis;      // rotate_axis at the kick (normalised)
};

enum KickKind { KICK_NONE, KICK_THROUGH, KICK_VELOCITY };

// A kick is taken at the next update, so the spin keys sent just after it (BallDestInput sends
// ball_dest, then rotate_speed) are used.
struct Kick {
    KickKind kind;
    Vec point;         // KICK_THROUGH: the point the ball passes through
    Vec velocity;      // KICK_VELOCITY: the launch velocity
};

struct World {
    int frame;
    Player players[TEAMS][PLAYERS];
    Ball ball;
    bool goal;
    bool failed;
    Kick kick;
};

struct Settings {
    double fps;               // PARAM_AI_UPDATE_FPS
    double reduceA;           // PARAM_BALL_CollisionReduceA
    double reduceB;           // PARAM_BALL_CollisionReduceB
    double airResistance;     // PARAM_BALL_AirResistance
    double bananaRatio;       // PARAM_BALL_BananaRatio
    double rollingResistance; // PARAM_BALL_RollingResistance
};

const Settings DEFAULT_SETTINGS = {30, 24.95, 25, 0.06, 0.02, 1};

// A value set by name: a number (set_integer / set_float), a boolean or a vector.
enum ValueKind { VALUE_NUMBER, VALUE_BOOL, VALUE_VECTOR };
struct Value {
    ValueKind kind;
    double number;
    bool flag;
    Vec vec;
};

typedef void (*StringFunction)(const char*);

World world;
Settings settings = DEFAULT_SETTINGS;
std::map<std::string, Value> kept;
std::map<int, World> backups;
StringFunction logger = nullptr;
StringFunction fileReader = nullptr;
std::string assetsPath;
std::string matchType;

struct AnimationInfo {   // set_player_animation_info: kept only
    std::string name;
    double length;
    double time;
};
AnimationInfo animationInfos[TEAMS][PLAYERS];

// ---------------------------------------------------------------- kept values

bool kept_number(const std::string& key, double& out) {
    auto it = kept.find(key);
    if (it == kept.end() || it->second.kind != VALUE_NUMBER) return false;
    out = it->second.number;
    return true;
}

double number_or(const std::string& key, double fallback) {
    double v;
    return kept_number(key, v) ? v : fallback;
}

bool kept_bool(const std::string& key, bool& out) {
    auto it = kept.find(key);
    if (it == kept.end() || it->second.kind != VALUE_BOOL) return false;
    out = it->second.flag;
    return true;
}

bool bool_or(const std::string& key, bool fallback) {
    bool v;
    return kept_bool(key, v) ? v : fallback;
}

bool kept_vector(const std::string& key, Vec& out) {
    auto it = kept.find(key);
    if (it == kept.end() || it->second.kind != VALUE_VECTOR) return false;
    out = it->second.vec;
    return true;
}

// "prefix_<t>_<p>" -> t, p (the whole key must match)
bool parse_team_player(const char* key, const char* prefix, int& t, int& p) {
    size_t n = std::strlen(prefix);
    if (std::strncmp(key, prefix, n) != 0) return false;
    int used = 0;
    if (std::sscanf(key + n, "_%d_%d%n", &t, &p, &used) != 2 || key[n + used] != '\0') return false;
    return true;
}

// "prefix<n>" -> n (the whole key must match)
bool parse_index(const char* key, const char* prefix, int& n) {
    size_t len = std::strlen(prefix);
    if (std::strncmp(key, prefix, len) != 0) return false;
    int used = 0;
    if (std::sscanf(key + len, "%d%n", &n, &used) != 1 || key[len + used] != '\0') return false;
    return true;
}

bool valid_player(int t, int p) { return t >= 0 && t < TEAMS && p >= 0 && p < PLAYERS; }

std::string team_player_key(const char* prefix, int t, int p) {
    return std::string(prefix) + "_" + std::to_string(t) + "_" + std::to_string(p);
}

// ---------------------------------------------------------------- settings

bool apply_setting(const std::string& name, double value) {
    if (name == "PARAM_AI_UPDATE_FPS") settings.fps = value;
    else if (name == "PARAM_BALL_CollisionReduceA") settings.reduceA = value;
    else if (name == "PARAM_BALL_CollisionReduceB") settings.reduceB = value;
    else if (name == "PARAM_BALL_AirResistance") settings.airResistance = value;
    else if (name == "PARAM_BALL_BananaRatio") settings.bananaRatio = value;
    else if (name == "PARAM_BALL_RollingResistance") settings.rollingResistance = value;
    else return false;
    return true;
}

double step_time() { return 1.0 / (settings.fps > 0 ? settings.fps : 30.0); }

double bounce_factor() {
    double sum = settings.reduceA + settings.reduceB;
    return sum > 0 ? settings.reduceA / sum : 0.5;
}

void log_line(const char* message) {
    if (logger) logger(message);
}

// ---------------------------------------------------------------- formation

Vec attacked_goal(int team) { return {team == 0 ? GOAL_X : -GOAL_X, 0, 0}; }

// Player p of team t: the keeper at x = -50; players 1..10 take the set bits of formation<t>, low to
// high: bit b is row b / 5 (0 = defence), column b % 5 (left to right). Team 1 is mirrored.
Vec formation_position(int t, int p) {
    std::string ts = std::to_string(t);
    int code = (int)number_or("formation" + ts, DEFAULT_FORMATION);
    int width = (int)number_or("formationWith" + ts, 0);
    int line = (int)number_or("defenceLine" + ts, 0);
    int bits = 0;
    for (int b = 0; b < 25; ++b) bits += (code >> b) & 1;
    if (bits != PLAYERS - 1) code = DEFAULT_FORMATION;

    double x = -50, z = 0;
    if (p > 0) {
        int found = 0;
        for (int b = 0; b < 25; ++b) {
            if (!((code >> b) & 1)) continue;
            if (++found == p) {
                int row = b / 5, column = b % 5;
                x = -40 + 9 * row + 3 * line;
                z = (column - 2) * (12 + 3 * width);
                break;
            }
        }
    }
    if (t == 1) {
        x = -x;
        z = -z;
    }
    return {x, 0, z};
}

// ---------------------------------------------------------------- ball rotation

void quat_multiply(const double a[4], const double b[4], double out[4]) {
    out[0] = a[3] * b[0] + a[0] * b[3] + a[1] * b[2] - a[2] * b[1];
    out[1] = a[3] * b[1] - a[0] * b[2] + a[1] * b[3] + a[2] * b[0];
    out[2] = a[3] * b[2] + a[0] * b[1] - a[1] * b[0] + a[2] * b[3];
    out[3] = a[3] * b[3] - a[0] * b[0] - a[1] * b[1] - a[2] * b[2];
}

// The ball rolls with its move: about up x move, by distance / radius.
void roll_ball(Ball& ball, Vec move) {
    Vec flat = {move.x, 0, move.z};
    double distance = length(flat);
    if (distance < 1e-9) return;
    Vec axis = cross({0, 1, 0}, flat) * (1.0 / distance);
    double half = distance / BALL_RADIUS / 2;
    double dq[4] = {axis.x * std::sin(half), axis.y * std::sin(half), axis.z * std::sin(half), std::cos(half)};
    double q[4];
    quat_multiply(dq, ball.rot, q);
    double n = std::sqrt(q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + q[3] * q[3]);
    for (int i = 0; i < 4; ++i) ball.rot[i] = q[i] / n;
}

// ---------------------------------------------------------------- players and the held ball

Player& player_of(World& w, int holder) { return w.players[(holder >> 16) & 0xffff][holder & 0xffff]; }

Vec facing(double yawDegrees) {
    double r = yawDegrees * M_PI / 180;
    return {std::sin(r), 0, std::cos(r)};
}

// A held ball sits 0.5 m ahead of its holder.
void sync_held_ball(World& w, bool roll) {
    Ball& ball = w.ball;
    if (ball.holder < 0) return;
    Player& h = player_of(w, ball.holder);
    Vec pos = h.pos + facing(h.yaw) * HELD_BALL_AHEAD;
    pos.y = BALL_RADIUS;
    if (roll) roll_ball(ball, pos - ball.pos);
    ball.pos = pos;
    ball.vel = h.vel;
}

void place_player(int t, int p, Vec pos) {
    Player& pl = world.players[t][p];
    pl.pos = {pos.x, 0, pos.z};
    pl.running = false;
    pl.vel = {0, 0, 0};
    sync_held_ball(world, false);
}

void start_run(int t, int p, Vec target) {
    Player& pl = world.players[t][p];
    pl.target = {target.x, 0, target.z};
    pl.running = true;
}

double run_speed(int t, int p) {
    double speed = (t == 0 && p == 0) ? number_or("speed", DEFAULT_RUN_SPEED)
                                      : number_or(team_player_key("setMoveSpeed", t, p), DEFAULT_RUN_SPEED);
    return speed > 0 ? speed : DEFAULT_RUN_SPEED;
}

// The formation positions each team was last laid out at.
Vec laidOut[TEAMS][PLAYERS];

// formation<t>, formationWith<t>, defenceLine<t>: when that changes the layout, the team runs to its new
// formation positions; players with a target of their own (ROLE_STAY, ROLE_RUNTO) keep it.
void relay_team(int t) {
    bool same = true;
    for (int p = 0; p < PLAYERS; ++p) {
        Vec f = formation_position(t, p);
        same = same && length(f - laidOut[t][p]) < 1e-9;
        laidOut[t][p] = f;
    }
    if (same) return;
    for (int p = 0; p < PLAYERS; ++p) {
        int role = (int)number_or(team_player_key("setRole", t, p), -1);
        if (role == ROLE_STAY || role == ROLE_RUNTO) continue;
        start_run(t, p, formation_position(t, p));
    }
}

void step_players(World& w, double dt) {
    Vec moveDir = {0, 0, 0};
    kept_vector("moveDir", moveDir);
    moveDir.y = 0;
    bool faceToBall = bool_or("facetoball", false);

    for (int t = 0; t < TEAMS; ++t) {
        for (int p = 0; p < PLAYERS; ++p) {
            Player& pl = w.players[t][p];
            bool testPlayer = t == 0 && p == 0;
            double speed = run_speed(t, p);
            pl.animTime += dt;
            Vec move = {0, 0, 0};
            if (testPlayer && length(moveDir) > 1e-6) {
                // the test player runs along moveDir (normalised) at `speed`
                pl.running = false;
                pl.vel = moveDir * (speed / length(moveDir));
                move = pl.vel * dt;
                pl.pos = pl.pos + move;
            } else if (pl.running) {
                Vec to = pl.target - pl.pos;
                to.y = 0;
                double distance = length(to);
                if (distance <= speed * dt) {
                    move = to;
                    pl.pos = pl.target;
                    pl.running = false;
                    pl.vel = {0, 0, 0};
                } else {
                    pl.vel = to * (speed / distance);
                    move = pl.vel * dt;
                    pl.pos = pl.pos + move;
                }
            } else {
                pl.vel = {0, 0, 0};
            }
            if (length(move) > 1e-9) pl.yaw = std::atan2(move.x, move.z) * 180 / M_PI;
            bool holder = w.ball.holder == ((t << 16) | p);
            if (testPlayer && faceToBall && !holder) {
                Vec toBall = w.ball.pos - pl.pos;
                if (std::hypot(toBall.x, toBall.z) > 1e-3) pl.yaw = std::atan2(toBall.x, toBall.z) * 180 / M_PI;
            }
        }
    }
}

// ---------------------------------------------------------------- ball flight

// One step of a ball in the air under gravity, linear drag and curve (no ground).
// Over the step the acceleration c = gravity + curve is held; v' = c - k v is integrated exactly.
void fly(Ball& b, double dt) {
    double k = settings.airResistance;
    Vec c = {0, -GRAVITY, 0};
    if (b.spin != 0) c = c + cross(b.spinAxis, b.vel) * (settings.bananaRatio * b.spin);
    if (k > 1e-9) {
        double e = std::exp(-k * dt);
        Vec terminal = c * (1 / k);
        Vec rel = b.vel - terminal;
        b.pos = b.pos + terminal * dt + rel * ((1 - e) / k);
        b.vel = terminal + rel * e;
    } else {
        b.pos = b.pos + b.vel * dt + c * (dt * dt / 2);
        b.vel = b.vel + c * dt;
    }
}

bool on_ground(const Ball& b) { return b.pos.y <= BALL_RADIUS + 1e-6 && b.vel.y == 0; }

void stop_ball(Ball& b, Vec at) {
    b.pos = at;
    b.vel = {0, 0, 0};
    b.spin = 0;
    b.resting = true;
}

// One step of a free, moving ball: flight with bounces, or rolling; with `lines` crossing a goal
// line inside the mouth sets goal, going over a line elsewhere sets failed, and the ball stops there.
void step_ball(World& w, double dt) {
    Ball& b = w.ball;
    if (b.holder >= 0 || b.resting) return;
    Vec old = b.pos;
    if (!on_ground(b)) {
        fly(b, dt);
        if (b.pos.y < BALL_RADIUS && b.vel.y < 0) {
            // bounce where it met the ground
            double f = (old.y - BALL_RADIUS) / (old.y - b.pos.y);
            if (f < 0) f = 0;
            if (f > 1) f = 1;
            b.pos = lerp(old, b.pos, f);
            b.pos.y = BALL_RADIUS;
            b.vel.y = -b.vel.y * bounce_factor();
            b.spin = 0;                        // the ground takes the spin
            if (b.vel.y < MIN_BOUNCE_SPEED) b.vel.y = 0;   // now it rolls
        }
    } else {
        double speed = std::hypot(b.vel.x, b.vel.z);
        double slower = speed - (settings.airResistance * speed + settings.rollingResistance) * dt;
        if (slower < 0) slower = 0;
        Vec dir = speed > 0 ? Vec{b.vel.x / speed, 0, b.vel.z / speed} : Vec{0, 0, 0};
        b.pos = b.pos + dir * ((speed + slower) / 2 * dt);
        b.pos.y = BALL_RADIUS;
        b.vel = dir * slower;
        if (slower <= REST_SPEED) stop_ball(b, b.pos);
    }
    roll_ball(b, b.pos - old);

    // the lines
    if (std::fabs(old.x) < GOAL_X && std::fabs(b.pos.x) >= GOAL_X) {
        double f = (GOAL_X - std::fabs(old.x)) / (std::fabs(b.pos.x) - std::fabs(old.x));
        Vec at = lerp(old, b.pos, f);
        if (std::fabs(at.z) < GOAL_HALF_WIDTH && at.y < GOAL_HEIGHT) {
            w.goal = true;
            stop_ball(b, at);
            return;
        }
    }
    double f = 2;
    if (std::fabs(old.x) <= HALF_LENGTH && std::fabs(b.pos.x) > HALF_LENGTH)
        f = std::fmin(f, (HALF_LENGTH - std::fabs(old.x)) / (std::fabs(b.pos.x) - std::fabs(old.x)));
    if (std::fabs(old.z) <= HALF_WIDTH && std::fabs(b.pos.z) > HALF_WIDTH)
        f = std::fmin(f, (HALF_WIDTH - std::fabs(old.z)) / (std::fabs(b.pos.z) - std::fabs(old.z)));
    if (f <= 1) {
        w.failed = true;
        stop_ball(b, lerp(old, b.pos, f));
    }
}

// ---------------------------------------------------------------- kicking

// Launch velocity from `from` through `to` at horizontal speed v0 (raised when the point is out of
// reach), for gravity, linear drag k and a curve turning the horizontal velocity at the rate w (the
// spin about the vertical). In the horizontal plane, as a complex number h = x + i z, the velocity is
// h'(t) = h'(0) e^{-ct} with c = k + i w, so h(t) = h'(0) (1 - e^{-ct}) / c; the flight time t is the
// first time |h(t)| reaches the distance. Vertically y(t) = (vy0 + g/k)(1 - e^{-kt}) / k - g t / k.
Vec launch_through(Vec from, Vec to, double v0, double w) {
    const double MAX_FLIGHT = 8.0;   // seconds; a farther point gets a faster ball
    std::complex<double> target(to.x - from.x, to.z - from.z);
    double d = std::abs(target);
    double dy = to.y - from.y;
    double k = settings.airResistance;
    if (d < 1e-6) return {0, dy > 0 ? std::sqrt(2 * GRAVITY * dy) : 0, 0};
    std::complex<double> c(k, w);
    double t;
    if (std::abs(c) < 1e-9) {
        t = d / v0;
    } else {
        // reach(t) = |h(t)| / v0, rising until the first turn of the spiral
        auto reach = [&](double s) { return std::abs((1.0 - std::exp(-c * s)) / c); };
        const double scan = 0.005;
        double s = 0, best = 0, bestTime = 0;
        t = -1;
        while (s < MAX_FLIGHT) {
            double next = s + scan;
            double r = reach(next);
            if (r * v0 >= d) {
                double lo = s, hi = next;   // bisect the crossing
                for (int i = 0; i < 40; ++i) {
                    double mid = (lo + hi) / 2;
                    if (reach(mid) * v0 >= d) hi = mid;
                    else lo = mid;
                }
                t = hi;
                break;
            }
            if (r > best) {
                best = r;
                bestTime = next;
            }
            s = next;
        }
        if (t < 0) {   // out of reach: kick harder
            t = bestTime;
            v0 = d / best;
        }
    }
    std::complex<double> h0 = std::abs(c) < 1e-9 ? target / t : target * c / (1.0 - std::exp(-c * t));
    double vy;
    if (k > 1e-9) {
        double e = (1 - std::exp(-k * t)) / k;
        vy = (dy + GRAVITY * t / k) / e - GRAVITY / k;
    } else {
        vy = (dy + GRAVITY * t * t / 2) / t;
    }
    return {h0.real(), vy, h0.imag()};
}

// Flies the ball `start` (curve included, no ground) until it has gone as far as `to` along the line
// to it; `at` is where it is then. False when it never gets that far.
bool fly_to(const Ball& start, Vec to, Vec& at) {
    Vec dir = {to.x - start.pos.x, 0, to.z - start.pos.z};
    double d = length(dir);
    dir = dir * (1 / d);
    Ball b = start;
    double dt = step_time();
    double before = 0;
    for (int i = 0; i < 30 * 240; ++i) {
        Vec old = b.pos;
        fly(b, dt);
        double now = dot(b.pos - start.pos, dir);
        if (now >= d) {
            at = lerp(old, b.pos, (d - before) / (now - before));
            return true;
        }
        if (now <= before) return false;  // curving away
        before = now;
    }
    return false;
}

void kick_through(Ball& b, Vec point) {
    point.y = std::fmax(point.y, BALL_RADIUS);
    double v0 = number_or("ball_speed", DEFAULT_KICK_SPEED);
    if (v0 <= 0) v0 = DEFAULT_KICK_SPEED;
    if (std::hypot(point.x - b.pos.x, point.z - b.pos.z) < 1e-3) {  // nowhere to go
        b.vel = {0, 0, 0};
        return;
    }
    double w = settings.bananaRatio * b.spin * b.spinAxis.y;   // the curve's turning rate
    b.vel = launch_through(b.pos, point, v0, w);
    if (b.spin == 0 || settings.bananaRatio == 0) return;
    // with spin, what the stepping (and a tilted spin axis) leaves: aim off a little, so the
    // flight still passes the point
    Vec aim = point, bestVel = b.vel;
    double bestMiss = 1e30;
    for (int i = 0; i < 12; ++i) {
        Ball trial = b;
        trial.vel = launch_through(b.pos, aim, v0, w);
        Vec at;
        if (!fly_to(trial, point, at)) break;
        Vec miss = point - at;
        if (length(miss) < bestMiss) {
            bestMiss = length(miss);
            bestVel = trial.vel;
        }
        if (bestMiss < 0.01) break;
        aim = aim + miss;
    }
    b.vel = bestVel;
}

// Takes the pending kick: the ball leaves where it is (a held ball is released).
void take_kick(World& w) {
    Kick kick = w.kick;
    w.kick.kind = KICK_NONE;
    if (kick.kind == KICK_NONE) return;
    Ball& b = w.ball;
    sync_held_ball(w, false);
    b.holder = -1;
    b.resting = false;
    b.spin = number_or("rotate_speed", 0);
    Vec axis = {0, 1, 0};
    if (kept_vector("rotate_axis", axis) && length(axis) > 1e-9) axis = axis * (1 / length(axis));
    else axis = {0, 1, 0};
    b.spinAxis = axis;
    if (kick.kind == KICK_VELOCITY) b.vel = kick.velocity;
    else kick_through(b, kick.point);
    if (length(b.vel) < 1e-9) stop_ball(b, b.pos);
}

void set_kick_through(Vec point) {
    world.kick.kind = KICK_THROUGH;
    world.kick.point = point;
}

// ---------------------------------------------------------------- placing the ball

void place_ball(Vec pos) {
    Ball& b = world.ball;
    b.holder = -1;
    stop_ball(b, {pos.x, std::fmax(pos.y, BALL_RADIUS), pos.z});
    world.goal = false;
    world.failed = false;
    world.kick.kind = KICK_NONE;
}

// ---------------------------------------------------------------- answers

bool holder_team(int& team) {
    if (world.ball.holder < 0) return false;
    team = (world.ball.holder >> 16) & 0xffff;
    return true;
}

// p's teammate (not p, not the keeper) nearest the goal its team attacks, among those within 40 m of p.
bool best_score_player(int t, int p, int& result) {
    if (!valid_player(t, p)) return false;
    Vec goal = attacked_goal(t);
    Vec from = world.players[t][p].pos;
    double best = 1e30;
    result = -1;
    for (int q = 1; q < PLAYERS; ++q) {
        if (q == p) continue;
        Vec pos = world.players[t][q].pos;
        if (flat_distance(pos, from) > 40) continue;
        double d = flat_distance(pos, goal);
        if (d < best) {
            best = d;
            result = q;
        }
    }
    return result >= 0;
}

bool receiver(int t, int& player) {
    int team;
    if (t < 0 || t >= TEAMS || !holder_team(team) || team != t) return false;
    return best_score_player(t, world.ball.holder & 0xffff, player);
}

bool presser(int t, int& player) {
    int team;
    if (t < 0 || t >= TEAMS || (holder_team(team) && team == t)) return false;
    double best = 1e30;
    for (int p = 0; p < PLAYERS; ++p) {
        double d = flat_distance(world.players[t][p].pos, world.ball.pos);
        if (d < best) {
            best = d;
            player = p;
        }
    }
    return true;
}

// Score grid around score_pos: x offsets from -score_range to +score_range by score_interval, then z
// offsets likewise (float steps, as DisplayScore counts them).
bool score_value(int k, double& score) {
    Vec center;
    if (k < 0 || !kept_vector("score_pos", center)) return false;
    float range = (float)number_or("score_range", 0);
    float interval = (float)number_or("score_interval", 1);
    if (interval <= 0) interval = 1;
    Vec goal = attacked_goal((int)number_or("get_score_team", 0));
    int index = 0;
    for (float i = -range; i <= range; i += interval) {
        for (float j = -range; j <= range; j += interval) {
            if (index++ == k) {
                Vec cell = center + Vec{i, 0, j};
                score = std::fmax(0, 100 - 2 * flat_distance(cell, goal));
                return true;
            }
        }
    }
    return false;
}

bool auto_shoot_result(int len, unsigned char* bs) {
    Vec start, keeper;
    double hor, ver, width, height;
    if (!kept_vector("startPos", start) || !kept_vector("keeperPos", keeper) ||
        !kept_number("horGridCount", hor) || !kept_number("verGridCount", ver) ||
        !kept_number("gridWidth", width) || !kept_number("gridHeight", height))
        return false;
    keeper.y += 1;
    int h = (int)hor, v = (int)ver;
    for (int i = 0; i < v; ++i) {
        for (int j = 0; j < h; ++j) {
            int index = i * h + j;
            if (index >= len) continue;
            Vec cell = start + Vec{0, i * height, j * width};
            bs[index] = length(cell - keeper) <= 2.5 ? 1 : 0;  // saved
        }
    }
    return true;
}

void write_vec(float out[3], Vec v) {
    out[0] = (float)v.x;
    out[1] = (float)v.y;
    out[2] = (float)v.z;
}

// ---------------------------------------------------------------- reacting to set values

void on_number(const char* key, double value) {
    apply_setting(key, value);
    int t, p;
    if (parse_index(key, "formation", t) || parse_index(key, "formationWith", t) || parse_index(key, "defenceLine", t)) {
        if (t >= 0 && t < TEAMS) relay_team(t);
    } else if (parse_team_player(key, "setAngle", t, p) && valid_player(t, p)) {
        world.players[t][p].yaw = value;
        sync_held_ball(world, false);
    }
}

void on_bool(const char* key, bool value) {
    int t, p;
    if (parse_team_player(key, "setCapture", t, p) && valid_player(t, p)) {
        int id = (t << 16) | p;
        if (value) {
            world.ball.holder = id;
            world.ball.resting = false;
            world.ball.spin = 0;
            world.kick.kind = KICK_NONE;
            sync_held_ball(world, false);
        } else if (world.ball.holder == id) {
            world.ball.holder = -1;
            stop_ball(world.ball, world.ball.pos);
        }
    } else if (std::strcmp(key, "shoot") == 0 && value) {
        Vec velocity;
        if (kept_vector("shoot_speed", velocity)) {
            world.kick.kind = KICK_VELOCITY;
            world.kick.velocity = velocity;
        }
    }
}

void on_vector(const char* key, Vec v) {
    std::string k = key;
    int t, p;
    // placing
    if (parse_team_player(key, "setPosition", t, p)) {
        if (p == -1) place_ball(v);
        else if (valid_player(t, p)) place_player(t, p, v);
    } else if (k == "reset") {
        place_player(0, 0, v);
    } else if (k == "ball_pos" || k == "ballPos" || k == "touch_left" || k == "start") {
        place_ball(v);
    // running
    } else if (k == "destination" || k == "run_destination") {
        start_run(0, 0, v);
    } else if (k == "keeperPos") {
        start_run(1, 0, v);
    } else if (parse_team_player(key, "setTarget", t, p)) {
        if (valid_player(t, p)) {
            int role = (int)number_or(team_player_key("setRole", t, p), -1);
            if (role == ROLE_STAY || role == ROLE_RUNTO) start_run(t, p, v);
        }
    // kicking
    } else if (k == "touch_right" || k == "ball_dest" || k == "ballDdest" || k == "shoot_dest" || k == "target") {
        set_kick_through(v);
    } else if (k == "start_touch") {
        Vec to = v;
        kept_vector("touch_destination", to);
        set_kick_through(to);
    }
}

void reset_world() {
    world = World();
    world.frame = 0;
    for (int t = 0; t < TEAMS; ++t) {
        for (int p = 0; p < PLAYERS; ++p) {
            Player& pl = world.players[t][p];
            pl.pos = laidOut[t][p] = formation_position(t, p);
            pl.yaw = t == 0 ? 90 : -90;   // facing the goal the team attacks
            pl.vel = {0, 0, 0};
            pl.running = false;
            pl.target = pl.pos;
            pl.animTime = 0;
            animationInfos[t][p] = AnimationInfo();
        }
    }
    Ball& b = world.ball;
    b.rot[0] = b.rot[1] = b.rot[2] = 0;
    b.rot[3] = 1;
    b.holder = -1;
    b.spinAxis = {0, 1, 0};
    stop_ball(b, {0, BALL_RADIUS, 0});
    world.goal = world.failed = false;
    world.kick.kind = KICK_NONE;
}

}  // namespace

// ================================================================ the entry points

extern "C" {

void set_assets_path(const char* path, int length) {
    if (!path) {
        assetsPath.clear();
        return;
    }
    size_t n = length >= 0 ? strnlen(path, (size_t)length) : std::strlen(path);
    assetsPath.assign(path, n);
}

void set_file_reader(void (*reader)(const char*)) { fileReader = reader; }

void set_logger(void (*log)(const char*)) { logger = log; }

// The settings file's content: `NAME value` lines, taken as the settings.
void read_file_callback(const char* content, int size) {
    if (!content) return;
    size_t n = size >= 0 ? strnlen(content, (size_t)size) : std::strlen(content);
    std::string text(content, n);
    size_t begin = 0;
    while (begin < text.size()) {
        size_t end = text.find('\n', begin);
        if (end == std::string::npos) end = text.size();
        std::string line = text.substr(begin, end - begin);
        begin = end + 1;
        char name[128];
        double value;
        if (std::sscanf(line.c_str(), " %127s %lf", name, &value) == 2 && name[0] != '#') apply_setting(name, value);
    }
}

int match_create(int seed, const char* type) {
    if (seed < 0) seed = (int)(std::random_device()() & 0x7fffffff);
    matchType = type ? type : "";
    kept.clear();
    backups.clear();
    settings = DEFAULT_SETTINGS;
    reset_world();
    char line[512];
    std::snprintf(line, sizeof line, "SoccerMatchAI stand-in: match created, seed %d, type %s", seed, matchType.c_str());
    log_line(line);
    if (fileReader) fileReader("MatchSetting.txt");  // calls read_file_callback back
    if (matchType == "TestDribble") {
        world.ball.holder = 0;   // the test player (0, 0)
        world.ball.resting = false;
        sync_held_ball(world, false);
    } else if (matchType == "TestPass") {
        place_ball({44, BALL_RADIUS, -6});   // free, at rest, in front of the goal TestPass's fixed camera shows
    }
    return seed;
}

int match_team_count() { return TEAMS; }

int match_team_player_count() { return PLAYERS; }

bool match_update() {
    if (!bool_or("match_running", true)) return false;
    world.frame++;
    double dt = step_time();
    take_kick(world);
    step_players(world, dt);
    sync_held_ball(world, true);
    step_ball(world, dt);
    return true;
}

int match_frame() { return world.frame; }

bool match_set_vector(const char* name, double v[3]) {
    if (!name || !v) return false;
    Value value = {VALUE_VECTOR, 0, false, {v[0], v[1], v[2]}};
    kept[name] = value;
    on_vector(name, value.vec);
    return true;
}

bool match_set_float(const char* name, double setting) {
    if (!name) return false;
    kept[name] = Value{VALUE_NUMBER, setting, false, {0, 0, 0}};
    on_number(name, setting);
    return true;
}

bool match_set_integer(const char* name, int setting) {
    if (!name) return false;
    kept[name] = Value{VALUE_NUMBER, (double)setting, false, {0, 0, 0}};
    on_number(name, setting);
    return true;
}

bool match_set_bool(const char* name, bool setting) {
    if (!name) return false;
    kept[name] = Value{VALUE_BOOL, 0, setting, {0, 0, 0}};
    on_bool(name, setting);
    return true;
}

bool match_try_get_vector(const char* key, float v[3]) {
    if (!key || !v) return false;
    int t, p;
    Vec center;
    if (parse_team_player(key, "formation", t, p)) {
        if (!valid_player(t, p)) return false;
        write_vec(v, formation_position(t, p));
        return true;
    }
    if (std::strcmp(key, "score_ball_pos") == 0) {
        if (!kept_vector("score_pos", center)) return false;
        write_vec(v, world.ball.pos);
        return true;
    }
    if (parse_index(key, "receive_target_", t)) {
        if (!receiver(t, p)) return false;
        write_vec(v, world.players[t][p].pos);
        return true;
    }
    if (parse_index(key, "press_target_", t)) {
        if (!presser(t, p)) return false;
        write_vec(v, world.ball.pos);
        return true;
    }
    Vec kv;
    if (!kept_vector(key, kv)) return false;
    write_vec(v, kv);
    return true;
}

bool match_try_get_float(const char* key, float* v) {
    if (!key || !v) return false;
    int k;
    double value;
    if (std::strcmp(key, "dest_dir_center") == 0) {
        Vec goal = attacked_goal(0);
        *v = (float)std::atan2(goal.x - world.ball.pos.x, goal.z - world.ball.pos.z);
        return true;
    }
    if (parse_index(key, "score_", k)) {
        if (!score_value(k, value)) return false;
        *v = (float)value;
        return true;
    }
    if (!kept_number(key, value)) return false;
    *v = (float)value;
    return true;
}

bool match_try_get_integer(const char* key, int* v) {
    if (!key || !v) return false;
    int t, p;
    if (parse_index(key, "receiver_", t)) {
        if (!receiver(t, p)) return false;
        *v = p;
        return true;
    }
    if (parse_index(key, "presser_", t)) {
        if (!presser(t, p)) return false;
        *v = p;
        return true;
    }
    double value;
    if (!kept_number(key, value)) return false;
    *v = (int)value;
    return true;
}

bool match_try_get_boolean(const char* key, bool* v) {
    if (!key || !v) return false;
    const Ball& b = world.ball;
    bool freeBall = b.holder < 0;
    if (std::strcmp(key, "rolling") == 0) {
        *v = freeBall && !b.resting && on_ground(b) && std::hypot(b.vel.x, b.vel.z) > 0;
        return true;
    }
    if (std::strcmp(key, "need_ball_dest") == 0) {
        *v = freeBall && b.resting && !world.goal && !world.failed && world.kick.kind == KICK_NONE;
        return true;
    }
    if (std::strcmp(key, "goal") == 0) {
        *v = world.goal;
        return true;
    }
    if (std::strcmp(key, "failed") == 0) {
        *v = world.failed;
        return true;
    }
    if (std::strcmp(key, "match_running") == 0) {
        *v = bool_or("match_running", true);
        return true;
    }
    return kept_bool(key, *v);
}

bool match_try_get_booleans(const char* key, int len, unsigned char* bs) {
    if (!key || !bs || len <= 0) return false;
    if (std::strcmp(key, "AutoShootResult") == 0) return auto_shoot_result(len, bs);
    bool value;
    if (!kept_bool(key, value)) return false;
    for (int i = 0; i < len; ++i) bs[i] = value ? 1 : 0;
    return true;
}

void match_ball_pos(float poses[3]) {
    if (poses) write_vec(poses, world.ball.pos);
}

void match_ball_rotation(float rotate[4]) {
    if (!rotate) return;
    for (int i = 0; i < 4; ++i) rotate[i] = (float)world.ball.rot[i];
}

// The free ball's next `size` positions under the same rules; the world does not change.
int match_ball_future_poses(int size, float x[], float y[], float z[]) {
    if (size <= 0 || !x || !y || !z) return 0;
    World future = world;
    take_kick(future);
    if (future.ball.holder >= 0) return 0;
    double dt = step_time();
    for (int i = 0; i < size; ++i) {
        step_ball(future, dt);
        x[i] = (float)future.ball.pos.x;
        y[i] = (float)future.ball.pos.y;
        z[i] = (float)future.ball.pos.z;
    }
    return size;
}

int match_ball_capture() { return world.ball.holder; }

void match_player_pos(int team, int player, float poses[3]) {
    if (poses && valid_player(team, player)) write_vec(poses, world.players[team][player].pos);
}

void match_set_player_pos(int teamid, int playerid, float pos[]) {
    if (pos && valid_player(teamid, playerid)) place_player(teamid, playerid, {pos[0], pos[1], pos[2]});
}

void match_player_rotation(int team, int player, float quat[4]) {
    if (!quat || !valid_player(team, player)) return;
    double half = world.players[team][player].yaw * M_PI / 180 / 2;
    quat[0] = 0;
    quat[1] = (float)std::sin(half);
    quat[2] = 0;
    quat[3] = (float)std::cos(half);
}

void match_player_velocity(int team, int player, float speed[3]) {
    if (speed && valid_player(team, player)) write_vec(speed, world.players[team][player].vel);
}

void match_player_animation(int team, int player, char* name, float* time, bool* forceApplyTime) {
    if (!valid_player(team, player)) return;
    bool holder = world.ball.holder == ((team << 16) | player);
    if (name) std::snprintf(name, 256, "%s", holder ? "move_hold_ball_blend" : "move_blend_l");
    if (time) *time = (float)world.players[team][player].animTime;
    if (forceApplyTime) *forceApplyTime = false;
}

void match_set_player_animation_info(int teamid, int playerid, const char* name, double length, double time) {
    if (!valid_player(teamid, playerid)) return;
    animationInfos[teamid][playerid] = AnimationInfo{name ? name : "", length, time};
}

void match_player_command(int team, int player, char* command) {
    if (!command) return;
    if (!valid_player(team, player)) {
        command[0] = '\0';
        return;
    }
    const Player& pl = world.players[team][player];
    if (pl.running) {
        std::snprintf(command, 256, "run %.2f %.2f", pl.target.x, pl.target.z);
    } else if (length(pl.vel) > 1e-9) {
        Vec ahead = pl.pos + pl.vel;   // where a run along moveDir is in a second
        std::snprintf(command, 256, "run %.2f %.2f", ahead.x, ahead.z);
    } else {
        std::snprintf(command, 256, "stand");
    }
}

void match_backup(int id) { backups[id] = world; }

void match_restore(int id) {
    auto it = backups.find(id);
    if (it != backups.end()) world = it->second;
}

bool match_get_bestscore_player(int teamid, int playerid, int* result) {
    int best;
    if (!result || !best_score_player(teamid, playerid, best)) return false;
    *result = best;
    return true;
}

}  // extern "C"
