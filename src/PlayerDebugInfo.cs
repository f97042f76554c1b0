/*
 * Shows per-player debug labels and editor gizmos for a soccer match. setID must run before the
 * first Update, because it creates the id-label and score child objects that Update moves every
 * frame and OnDestroy destroys. Each frame, Update styles the id label according to whether the
 * level editor is active and which player it has selected. It also turns on the halo and target
 * line for the team's receiver or presser. OnDrawGizmos draws only while the editor is enabled: it
 * highlights the player selected in the editor or by dragging, and draws role, pass and formation
 * targets.
 */
using UnityEngine;
using SoccerMatchAI;

public class PlayerDebugInfo : MonoBehaviour
{
    [SerializeField]
    public string[] commands;
    public string animName;

    /// <summary>
    /// Write-only; the value is used to match this player against the selected team and the
    /// receiver/presser lookups, and to pick red for team 0 or blue otherwise.
    /// </summary>
    public int TeamId
    {
        set
        {
            this._teamId = value;
        }
    }

    private int _teamId = 0;
    private int _playerID = 0;
    private TestMatch _testMatch;
    private DragPlayer _dragPlayer;
    private LevelEditor _editor;

    private GameObject text;
    private GameObject score;
    private Behaviour _halo;
    private LineRenderer _line;

    private DrawFormation _formation;

    /// <summary>
    /// Facing ray for OnDrawGizmos: 2.2 units along local z, rotated by the player's rotation.
    /// </summary>
    private readonly Vector3 rayLen = new Vector3(0, 0, 2.2f);
    public Color CubeColor { get; set; }

    // Use this for initialization
    void Start()
    {
        // A TestMatch must exist on this object or a parent; DragPlayer and LevelEditor come from
        // that same object and may be absent, which Update and OnDrawGizmos test before use.
        _testMatch = GetComponentInParent<TestMatch>();
        _dragPlayer = _testMatch.GetComponent<DragPlayer>();
        _editor = _testMatch.GetComponent<LevelEditor>();
        // Halo has no public component type, so it is fetched by name and switched through
        // Behaviour.enabled.
        _halo = (Behaviour)GetComponent("Halo");
        _line = GetComponent<LineRenderer>();
        // _formation stays null when no object has the Formation tag, and every later use tests it
        // first.
        if (GameObject.FindGameObjectWithTag("Formation"))
        {
            _formation = GameObject.FindGameObjectWithTag("Formation").GetComponent<DrawFormation>();
        }

    }

    void OnDestroy()
    {
        Destroy(text);
        Destroy(score);
    }

    // Update is called once per frame
    void Update()
    {
        //update debug player info
        Vector3 textDirVector = transform.rotation.eulerAngles;
        // Negating yaw counter-rotates the child label; for a player turned only by yaw 30, the
        // label gets local yaw -30 and keeps a fixed world heading.
        textDirVector.y *= -1;

        var tm3D = text.GetComponent<TextMesh>();

        if (_editor && _editor.enabled)
        {
            // In the editor the label is tipped 90 degrees on x, pushed 4 units forward and scaled
            // by 4.
            textDirVector.x = 90;
            text.transform.localPosition = new Vector3(0, 2, 4);
            text.transform.localScale = Vector3.one * 4;

            int selectedTeam = _editor._selectteam;
            int selectedPlayer = _editor._selectplayer;

            bool isSelectedPlayer = (this._teamId == selectedTeam) && (this._playerID == selectedPlayer);

            tm3D.color = isSelectedPlayer ? Color.white :
                this._teamId == 0 ? Color.red : Color.blue;

            // Role text is added only in role mode while the formation view is off; otherwise only
            // the id shows.
            if (_editor.EditorMode == LevelEditor.Mode.EDIT_ROLE_MODE && !(_formation && _formation.FormationView))
            {
                tm3D.text = string.Format("{0} {1}", _playerID, _editor.GetRoleText(_teamId, _playerID));
            }
            else
            {
                tm3D.text = string.Format("{0}", _playerID);
            }
        }
        else
        {
            text.transform.localPosition = new Vector3(0, 2, 0);
            text.transform.localScale = Vector3.one;

            tm3D.color = Color.black;
            tm3D.text = string.Format("{0}", _playerID);
        }

        text.transform.localRotation = Quaternion.Euler(textDirVector);

        // The score label follows the player in world space at a fixed height of 2.6, whatever the
        // player's own height.
        Vector3 scorepos = this.transform.position;
        scorepos.y = 2.6f;
        score.transform.position = scorepos;


        // A player may be both receiver and presser; then the receive target and magenta are used.
        var isReceiver = this._testMatch.GetReceiver(this._teamId) == this._playerID;
        var isPresser = this._testMatch.GetPresser(this._teamId) == this._playerID;
        var onPlayMode = isReceiver || isPresser;

        if (_halo)
        {
            _halo.enabled = onPlayMode;
        }

        if (_line)
        {
            // The line needs an active role and the match's _showLine flag.
            _line.enabled = onPlayMode && _testMatch._showLine;
            if (_line.enabled)
            {
                _line.SetPosition(0, transform.position);
                _line.SetPosition(1, isReceiver ? _testMatch.GetReceiveTar(this._teamId) :
                    _testMatch.GetPressTar(this._teamId));

                if (isReceiver)
                {
                    _line.startColor = Color.magenta;
                    _line.endColor = Color.magenta;
                }
                else if (isPresser)
                {
                    _line.startColor = Color.red;
                    _line.endColor = Color.red;
                }
            }
        }
    }

    public void setID(int id)
    {
        _playerID = id;



        // The id label starts 2 units above the player, centred, in black.
        text = new GameObject();
        text.transform.parent = this.transform;
        text.transform.Translate(0, 2, 0);
        text.name = string.Format("id{0}", id);
        var tm3D = text.AddComponent<TextMesh>();

        tm3D.anchor = TextAnchor.MiddleCenter;

        tm3D.characterSize = 0.5f;

        tm3D.text = string.Format("{0}", id);
        tm3D.color = Color.black;

        //------score------
        score = new GameObject();
        score.name = string.Format("score{0}", id);
        score.transform.parent = this.transform;
        // LookRotation(Vector3.up) turns the text's forward axis to point up, so the score text
        // lies flat.
        score.transform.rotation = Quaternion.LookRotation(Vector3.up);
        var tm3D_score = score.AddComponent<TextMesh>();

        tm3D_score.anchor = TextAnchor.MiddleCenter;

        tm3D_score.characterSize = 0.5f;

        tm3D_score.text = string.Empty;
        tm3D_score.color = Color.black;
    }

    void OnDrawGizmos()
    {
        // Gizmos need both DragPlayer and an enabled LevelEditor.
        if (!_dragPlayer || !_editor || !_editor.enabled)
        {
            return;
        }

        // A non-negative EditAnimTeam means animation editing: only that player's BoxCollider is
        // outlined in green, and nothing else is drawn.
        if (_editor.EditAnimTeam >= 0)
        {
            if (_editor.EditAnimTeam == _teamId && _editor.EditAnimPlayer == _playerID)
            {
                Gizmos.color = Color.green;

                BoxCollider boxCollider = GetComponent<BoxCollider>();
                Gizmos.DrawWireCube(this.transform.position + boxCollider.center, boxCollider.size);

            }
        }
        else
        {
            int selectedTeam;
            int selectedPlayer;

            bool onEditorRoleMode = _editor.enabled && _editor.EditorMode == LevelEditor.Mode.EDIT_ROLE_MODE;
            bool onEditorPassMode = _editor.enabled && _editor.EditorMode == LevelEditor.Mode.EDIT_PASS_MODE;

            // The selection source is chosen in order: the editor selection in role or pass mode,
            // then the current drag selection, then the last dragged player.
            if (onEditorRoleMode || onEditorPassMode)
            {
                selectedTeam = _editor._selectteam;
                selectedPlayer = _editor._selectplayer;
            }
            else if (_dragPlayer.selectteam >= 0)
            {
                selectedTeam = _dragPlayer.selectteam;
                selectedPlayer = _dragPlayer.selectplayer;
            }
            else
            {
                selectedTeam = _dragPlayer.lastTeam;
                selectedPlayer = _dragPlayer.lastPlayer;
            }

            bool isSelectedPlayer = (this._teamId == selectedTeam) && (this._playerID == selectedPlayer);

            Gizmos.color = isSelectedPlayer ? Color.white : CubeColor;

            if (!(_formation && _formation.FormationView))
            {
                // A sphere of radius 2, centred one unit below the player.
                Gizmos.DrawSphere(this.transform.position + Vector3.down, 2);
            }

            if (onEditorRoleMode)
            {
                var roleType = _editor.GetRoleType(_teamId, _playerID);
                // Only run-to and stay roles have a target to draw.
                if (roleType == RoleType.ROLE_RUNTO ||
                    roleType == RoleType.ROLE_STAY)
                {
                    Gizmos.DrawLine(this.transform.position, _editor.GetRoleTarget(_teamId, _playerID));
                }
            }
            else if (onEditorPassMode)
            {
                Vector3 passtarget;
                if (_editor.GetPassTarget(_teamId, _playerID, out passtarget))
                {
                    Vector3 pass_dir = passtarget - this.transform.position;
                    // The pass ray stops 3 units short of the target, so a target 10 units away
                    // gives a 7-unit ray.
                    Gizmos.DrawRay(this.transform.position, pass_dir - pass_dir.normalized * 3);
                }
            }

            if (isSelectedPlayer && _formation)
            {
                // Formation line at 70% alpha: red for team 0, blue otherwise.
                Gizmos.color = _teamId == 0 ? new Color(1, 0, 0, 0.7f) : new Color(0, 0, 1, 0.7f);
                Vector3 target = _formation.GetFormation(_teamId, _playerID);
                Gizmos.DrawLine(this.transform.position, target);
                Gizmos.DrawWireCube(target, new Vector3(3f, 0.1f, 3f));
            }

            Gizmos.color = Color.white;
            Gizmos.DrawRay(this.transform.position, this.transform.rotation * rayLen);
        }
    }
}
