/*
 * Lets a user set up a match situation in the scene and save it as a numbered level file. When the
 * match starts, OnMatchStart takes over the camera, wires up the UI dropdowns and toggles, makes
 * sure Level1 exists and loads the last edited level into a LevelData. UpdateConfig then pushes
 * that data to the match executor through LevelDataLoader. Each frame, Update runs one handler for
 * the current Mode: dragging players, assigning roles and targets, choosing and scrubbing
 * animations with an orbiting camera, or picking pass receivers. Role, player-target and receiver
 * edits only change the LevelData until the next UpdateConfig, while the ball target, animation
 * and facing are sent at once; Save captures the live poses and writes the data as JSON.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using match;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelEditor : TestCase
{
	[SerializeField]
	GameObject _ui = null;

    /// <summary>
    /// Set from the three toggles by SwitchEditorMode; drag mode is used when none of them is on.
    /// </summary>
    [HideInInspector]
    public Mode EditorMode = Mode.DRAG_MODE;
    RoleType _selectRoleType;

    /// <summary>
    /// -1 means no selection; throughout this editor, team 0 with player -1 stands for the ball.
    /// </summary>
    [HideInInspector]
    public int _selectteam = -1;
    [HideInInspector]
    public int _selectplayer = -1;

    /// <summary>
    /// The object whose animation is being edited; both are -1 when none is selected, and player -1
    /// on team 0 means the ball.
    /// </summary>
    [HideInInspector]
    public int EditAnimTeam = -1;
    [HideInInspector]
    public int EditAnimPlayer = -1;

    /// <summary>
    /// Orbit distance from the edited object in animation mode, changed with the scroll wheel.
    /// </summary>
    float _animCameraDis = 15f;

    float lookSpeedH = 2f;
    float lookSpeedV = 2f;

    Vector3 _cameraEulerAngle = new Vector3(45,0,0);

    Transform _camera;

    Slider _animTimeSlider = null;

    DragPlayer _dragComp;

    Dropdown _levels;
    Dropdown _roles;
    Dropdown _animations;

    Toggle _roleMode;
    Toggle _animationMode;
    Toggle _passMode;

    /// <summary>
    /// The order must match RoleType's values, because the dropdown index is cast to RoleType and a
    /// RoleType indexes this array.
    /// </summary>
    string[] RoleTypes = new string[] { "Formation", "Wall", "Stay", "Runto" };

    LevelData _lvlData;

    public LevelData LevelData { get { return _lvlData; } }

    /// <summary>
    /// True while the left button is dragging a target or a pass line that began on a valid pick.
    /// </summary>
    bool _editTarget = false;
    bool _dragAnimation = false;
    /// <summary>
    /// Cursor hit point during a pass drag, returned by GetPassTarget for the dragged player.
    /// </summary>
    Vector3 _passDragPosition;

    void OnEnable()
    {
        RegisterType("TestLevelEditor");
    }

    void Update()
    {
        // There is nothing to edit until the test case has an executor.
        if(_tester == null)
        {
            return;
        }

        switch(EditorMode)
        {
          case Mode.DRAG_MODE:
            UpdateDragPlayer();
            break;
          case Mode.EDIT_ROLE_MODE:
            UpdateEditRole();
            break;
          case Mode.EDIT_ANIMATION_MODE:
            UpdateEditAnimation();
            break;
          case Mode.EDIT_PASS_MODE:
            UpdateEditPass();
            break;
        }
    }

    void UpdateDragPlayer()
    {
        RaycastHit hit;
        // Clicks only count when the cursor ray hits a collider; the hit transform is passed to
        // DragPlayer.
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            if(Input.GetMouseButtonDown(0))
            {
                _dragComp.checkPlayerClick(hit.transform);
            }
        }
    }

    void UpdateEditRole()
    {
        RaycastHit hit;
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            if(Input.GetMouseButtonDown(0))
            {
              // IsClickPlayer fills the selection from the hit; for the ball the new target is
              // sent at once, while player roles and targets are only stored in the level data.
              if(_testMatch.IsClickPlayer(hit.transform, out _selectteam, out _selectplayer))
              {
                  if(_selectteam == 0 && _selectplayer == -1)
                  {
                      _lvlData.ballTarget = hit.point;
                      _tester.SetVector("setTarget_0_-1", new double[] { hit.point.x, 0, hit.point.z });
                      _editTarget = true;
                  }
                  else
                  {  
                      _lvlData.teams[_selectteam].players[_selectplayer].roleType = _selectRoleType;
                      // Only run-to and stay roles have a target, so only they start a target
                      // drag.
                      if(_selectRoleType == RoleType.ROLE_RUNTO || _selectRoleType == RoleType.ROLE_STAY)
                        {
                            _lvlData.teams[_selectteam].players[_selectplayer].target = hit.point;
                            _editTarget = true;
                        }
                }
              }
            }
            else if(Input.GetMouseButton(0))
            {
                // While the button is held, targets follow the cursor on the ground plane, and the
                // ball target is sent again every frame.
                if(_editTarget)
                {
                    Vector3 point = hit.point;
                    point.y = 0;//use fake plane
                    if(_selectplayer == -1)
                    {
                        _lvlData.ballTarget = point;
                        _tester.SetVector("setTarget_0_-1", new double[] { hit.point.x, 0, hit.point.z });
                    }
                    else
                    {
                        _lvlData.teams[_selectteam].players[_selectplayer].target = point;
                    }
                } 
            }
            else if(Input.GetMouseButtonUp(0))
            {
                // Releasing ends the drag and clears the selection, but only while the ray still
                // hits something, because all the button checks sit inside the raycast.
                if(_editTarget)
                {
                    _editTarget = false;
                    _selectteam = _selectplayer = -1;
                }
            }
        }
    }

    void UpdateEditAnimation()
    {
        RaycastHit hit;
        // With an object selected, the camera orbits it; otherwise the top-down camera is used to
        // pick one.
        if(EditAnimTeam >= 0)
        {
            // While DragPlayer holds the left button, orbiting and zoom pause until the button is
            // released.
            if(_dragAnimation)
            {
                if(Input.GetMouseButtonUp(0))
                {
                    _dragAnimation = false;
                }
                return;
            }
            else
            {
                // Leaves only the selected object's collider on, so the click test below can only
                // hit it.
                EnableCollider(false);
                Vector3 point;
                if(EditAnimPlayer >= 0)
                {
                    point = _testMatch.GetPlayer(EditAnimTeam, EditAnimPlayer).position;
                }
                else
                {
                    point = _testMatch.GetBall().position;
                }
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                // The zoom step scales with distance but never drops below the raw wheel delta: at
                // distance 15 a delta of 0.1 moves 0.5, and at distance 0.3 the step would be
                // 0.01, so 0.1 is used instead.
                float disScroll = _animCameraDis * scroll / 3;
                if(Mathf.Abs(disScroll) < Mathf.Abs(scroll))
                {
                    disScroll = scroll;
                }
                _animCameraDis -= disScroll; 
                
                // Right-drag turns the camera unless the pointer is over UI.
                if(Input.GetMouseButton(1) && !EventSystem.current.IsPointerOverGameObject())
                {
                    _cameraEulerAngle.y += lookSpeedH * Input.GetAxis("Mouse X");
                    _cameraEulerAngle.x -= lookSpeedV * Input.GetAxis("Mouse Y");
                }
                _camera.eulerAngles = _cameraEulerAngle;

                // Placing the camera _animCameraDis back along its own forward axis keeps the
                // point in the centre of the view.
                _camera.position = point - _camera.rotation * Vector3.forward * _animCameraDis;
                
                //select new animation
                if(Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
                {
                    if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
                    {
                        // A click on the selected object hands the drag to DragPlayer and skips
                        // the rest of this frame.
                        if(_dragComp.checkPlayerClick(hit.transform))
                        {
                            _dragAnimation = true;
                            return;
                        }
                    }
                    
                }
            }
        }
        else
        {
            // ResetCamera runs every frame while nothing is selected.
            ResetCamera();
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
                {
                    // The out parameters write EditAnimTeam and EditAnimPlayer directly.
                    if (_testMatch.IsClickPlayer(hit.transform, out EditAnimTeam, out EditAnimPlayer))
                    {
                        _dragAnimation = false;
                        OnSelectAnimPlayer();
                    }
                }
            }
        }
    }

    void UpdateEditPass()
    {
        RaycastHit hit;
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            if(Input.GetMouseButtonDown(0))
            {
                // Only a player, not the ball (player -1), can start a pass drag.
                if(_testMatch.IsClickPlayer(hit.transform, out _selectteam, out _selectplayer))
                {
                    _editTarget = _selectplayer >= 0;
                }
            }
            else if(Input.GetMouseButton(0))
            {
                if(_editTarget)
                {
                   _passDragPosition = hit.point;
                }
            }
            else if(Input.GetMouseButtonUp(0))
            {
                if(_editTarget)
                {
                    _editTarget = false;
                    int teamID, playerID;
                    // The return value is ignored and the out values decide: dropping on a
                    // teammate other than the passer makes that teammate the best receiver, and
                    // anything else resets it to -1.
                    _testMatch.IsClickPlayer(hit.transform, out teamID, out playerID);
                    if(teamID == _selectteam && playerID != _selectplayer)
                    {
                        _lvlData.teams[_selectteam].players[_selectplayer].bestReceiver = playerID;
                    }
                    else
                    {
                        _lvlData.teams[_selectteam].players[_selectplayer].bestReceiver = -1;
                    }
                }
            }
        }
    }

    void OnSelectAnimPlayer()
    {
        // For the ball only the colliders change; the dropdown and slider stay as they were.
        if(EditAnimPlayer >= 0)
        {
            _animations.enabled = true;
            string name = _lvlData.teams[EditAnimTeam].players[EditAnimPlayer].animation;
            int ID = 0;//none is not avaliable
            AnimationInfo info;
            // The dropdown index is animID + 1 because entry 0 is the empty choice; a missing or
            // unknown name selects 0.
            if(name != null && AnimationInfo.Table.TryGetValue(name, out info))
            {
                ID = (int)info.animID + 1;//dropdown none is empty
            }
            _animations.value = ID;
            _animTimeSlider.enabled = true;
            // The slider's range and position come from the executor's current animation for this
            // player.
            _animTimeSlider.maxValue = _testMatch.GetPlayerAnimTotalTime(EditAnimTeam, EditAnimPlayer, null);
            _animTimeSlider.value = _testMatch.GetPlayerAnimTime(EditAnimTeam, EditAnimPlayer, null);
        }
        EnableCollider(false);
    }

    void EnableCollider(bool enable)
    {
        // With enable false, only the selected object keeps its collider, and that includes the
        // ball when the selection is team 0, player -1.
        bool enableBall = enable || (EditAnimTeam == 0 && EditAnimPlayer == -1);
        _testMatch.GetBall().GetComponent<BoxCollider>().enabled = enableBall;

        // Both teams are walked, with teamPlayerCount players each.
        for(int t = 0; t < 2; ++t)
        {
           for(int p = 0; p < _testMatch.teamPlayerCount; ++p)
           {
               var player = _testMatch.GetPlayer(t, p);
               bool enablePlayer = enable || (EditAnimTeam == t && EditAnimPlayer == p);
               player.GetComponent<BoxCollider>().enabled = enablePlayer;
           }
        }
    }

	void OnValidate()
	{
        // Inspector edits reapply the level to the executor once both the executor and the level
        // data exist.
        UpdateConfig();
	}

	#region implemented abstract members of TestCase

	public override void OnMatchStart()
	{
        Transform ballTrans = _testMatch.GetBall();
        // The ball collider is turned on so the ball can be clicked like a player.
        ballTrans.GetComponent<BoxCollider>().enabled = true;
        GameObject camObj = GameObject.Find("Main Camera");
        // The editor moves the camera itself, so the follow camera is switched off.
        camObj.GetComponent<CameraController>().enabled = false;
        _camera = camObj.GetComponent<Transform>();
        ResetCamera();
        _animTimeSlider = _ui.transform.Find("AnimTimeSlider").GetComponent<Slider>();
        _dragComp = this.enableComponent<DragPlayer>();

		_ui.SetActive(true);
		Transform trans = _ui.transform.Find("Levels");
		_levels = trans.GetComponent<Dropdown>();
        // Level1 is created before the list is built, so Load has at least one level to open.
        if(!File.Exists("Assets/Resources/Levels/Level1.asset"))
        {
            CreateNewLevel();
        }
        InitLevelList();

        Transform rolesTrans = _ui.transform.Find("Roles");
        _roles = rolesTrans.GetComponent<Dropdown>();
        InitRoles();

        Transform roleTrans = _ui.transform.Find("RoleMode");
        _roleMode = roleTrans.GetComponent<Toggle>();

        Transform animationsTrans = _ui.transform.Find("AnimationMode");
        _animationMode = animationsTrans.GetComponent<Toggle>();

        Transform dropDownTrans = _ui.transform.Find("Animations");
        _animations = dropDownTrans.GetComponent<Dropdown>();
        InitAnimationList();

        Transform passTrans = _ui.transform.Find("PassMode");
        _passMode = passTrans.GetComponent<Toggle>();

        _roleMode.isOn = false;
        _animationMode.isOn = false;
        _passMode.isOn = false;

        // Load comes last because it reads the selected level name from the dropdown filled above.
        Load();
	}

    void ResetCamera()
    {
        _camera.position = new Vector3(0,100,0);
       _camera.rotation = Quaternion.LookRotation(Vector3.down);
    }

    void InitLevelList()
    {
        _levels.ClearOptions();
        List<string> levels = new List<string>();
        int id = 1;
        // Levels are numbered from 1 and listed up to the first missing number, so with Level1,
        // Level2 and Level4 only the first two appear.
        while(true)
        {
            string levelname = string.Format("Level{0}", id);
            if(File.Exists("Assets/Resources/Levels/" + levelname + ".asset"))
            {
                levels.Add(levelname);
                id += 1;
            }
            else
            {
                break;
            }
        }
        _levels.AddOptions(levels);
        string lastedit = PlayerPrefs.GetString("levelname");
        // Reselects the level edited last, which Load remembers in PlayerPrefs.
        _levels.value = _levels.options.FindIndex(item => item.text == lastedit);
    }

    void InitRoles()
    {
        _roles.ClearOptions();
        List<string> roles = new List<string>(RoleTypes);
        _roles.AddOptions(roles);
    }

    void InitAnimationList()
    {
        _animations.ClearOptions();
        List<string> animations = new List<string>();
        // Entry 0 is empty and means no animation, which is why indexes elsewhere are offset by
        // one.
        animations.Add(string.Empty);
        foreach(AnimationInfo.EANIMATION id in System.Enum.GetValues(typeof(AnimationInfo.EANIMATION)))
        {
            if(id != AnimationInfo.EANIMATION.ANIM_NONE 
               && id != AnimationInfo.EANIMATION.ANIM_COUNT)
            {
                // Drops the five-character prefix of the enum name, so a value named ANIM_X shows
                // as X; convertAnimIDToName lowercases this text again for table lookups.
                animations.Add(id.ToString().Substring(5));
            }
        }
        _animations.AddOptions(animations);
    }

	void UpdateConfig()
	{ 
		if(_tester != null && _lvlData != null)
		{
            LevelDataLoader.ApplyLevelData(_tester, _lvlData);
		}
	}

    public override void OnMatchOver()
    {
        base.OnMatchOver();
        _ui.SetActive(false);
    }
    #endregion

    public void Save()
    {
        // The live ball and player poses overwrite the stored ones before writing, so dragged
        // positions are saved.
        TakeMatchPose(_lvlData);
        // Written as JSON despite the .asset extension, and read back the same way by Load.
        File.WriteAllText(GetCurrentLevelName(), JsonUtility.ToJson(_lvlData, true));
    }

    public void Load()
    {
        // A fresh LevelData each time, so any field missing from the file keeps its default.
        _lvlData = ScriptableObject.CreateInstance<LevelData>();
        JsonUtility.FromJsonOverwrite(File.ReadAllText(GetCurrentLevelName()), _lvlData);
        // Remembers the level so that InitLevelList can reselect it in the next session.
        PlayerPrefs.SetString("levelname", _levels.options[_levels.value].text);
        UpdateConfig();
    }

    public void CreateNewLevel()
    {
        LevelData data = ScriptableObject.CreateInstance<LevelData>();
        // Every new level has two teams of teamPlayerCount players, all in the formation role.
        for(int t = 0; t < 2; ++t)
        {
            Team team = new Team { id = t };
            for(int p = 0; p < _testMatch.teamPlayerCount; ++p)
            {
                team.players.Add(new PlayerState { id = p, roleType = RoleType.ROLE_FORMATION });
            }
            data.teams.Add(team);
        }
        _tester.UpdateFrame(); // the engine's world onto the ball and players (not shown yet at the match start)
        TakeMatchPose(data);

        // Takes the first unused number, which is the same point where InitLevelList stops
        // listing.
        int id = 1;
        while(File.Exists(string.Format("Assets/Resources/Levels/Level{0}.asset", id)))
        {
            id += 1;
        }
        Directory.CreateDirectory("Assets/Resources/Levels");
        File.WriteAllText(string.Format("Assets/Resources/Levels/Level{0}.asset", id), JsonUtility.ToJson(data, true));
        // The list is rebuilt and the selection is restored from PlayerPrefs.
        InitLevelList();
    }

    // the ball's and players' current positions and facing
    void TakeMatchPose(LevelData data)
    {
        data.ballPosition = _testMatch.GetBall().position;
        foreach(var team in data.teams)
        {
            foreach(var player in team.players)
            {
                Transform trans = _testMatch.GetPlayer(team.id, player.id);
                player.position = trans.position;
                // Facing is stored as the yaw in degrees, the same form that setAngle receives.
                player.angle = trans.eulerAngles.y;
            }
        }
    }

    string GetCurrentLevelName()
    {
        // Path of the level selected in the dropdown; Save, Load and the level list all use this
        // folder.
        return "Assets/Resources/Levels/" + _levels.options[_levels.value].text + ".asset";
    }

    void SwitchEditorMode()
    {
        // The toggles are checked in order, so if several were on, role mode would win; the Switch
        // methods below turn the others off first.
        if(_roleMode.isOn)
        {
            EditorMode = Mode.EDIT_ROLE_MODE;
        }
        else if(_animationMode.isOn)
        {
            EditorMode = Mode.EDIT_ANIMATION_MODE;
        }
        else if(_passMode.isOn)
        {
            EditorMode = Mode.EDIT_PASS_MODE;
        }
        else
        {
            EditorMode = Mode.DRAG_MODE;
        }
        _roles.enabled = _roleMode.isOn;
        // Leaving animation mode also clears the animation selection, turns all colliders back on
        // and restores the top-down camera.
        if(!_animationMode.isOn)
        {
            _animations.enabled = false;
            _animTimeSlider.enabled = false;
            ClearAnimationSelect();
            ResetCamera();
        }
    }

    public void SwitchRoleMode()
    {
        _animationMode.isOn = false;
        _passMode.isOn = false;
        SwitchEditorMode();
    }
    
    public void SetRoleType()
    {
        // The dropdown index is cast straight to RoleType, so its order must follow RoleTypes.
        _selectRoleType = (RoleType)_roles.value;
    }

    public string GetRoleText(int teamid, int id)
    {
        return RoleTypes[(int)GetRoleType(teamid, id)];
    }

    public RoleType GetRoleType(int teamid, int id)
    {
        return _lvlData.teams[teamid].players[id].roleType;
    }

    public Vector3 GetRoleTarget(int teamid, int id)
    {
        if(teamid == 0 && id == -1)
        {
            return _lvlData.ballTarget;
        }
        return _lvlData.teams[teamid].players[id].target;
    }

    public bool GetPassTarget(int teamid, int id, out Vector3 target)
    {
        target = Vector3.zero;
        // Only team 0 has pass targets.
        if(teamid == 1)
        {
            return false;
        }

        // During a pass drag, the dragged player's target follows the cursor.
        if(_editTarget && id == _selectplayer)
        {
            target = _passDragPosition;
            return true;
        }

        int receiver = _lvlData.teams[0].players[id].bestReceiver;
        if(receiver == -1)
        {
            return false;
        }
        // Otherwise the target is the receiver's current position in the scene.
        target = _testMatch.GetPlayer(0, receiver).position;
        return true;
    }

    public void SwitchAnimationMode()
    {
        _roleMode.isOn = false;
        _passMode.isOn = false;
        SwitchEditorMode();
    }

    public void SwitchPassMode()
    {
        _animationMode.isOn = false;
        _roleMode.isOn = false;
        SwitchEditorMode();
    }

    string convertAnimIDToName(int id)
    {
       // Lowercases the dropdown text before it is used as an AnimationInfo.Table key.
       return _animations.options[id].text.ToLower();
    }

    float getTouchEventTime(string name)
    {
        AnimationInfo ai;
        if(AnimationInfo.Table.TryGetValue(name, out ai))
        {
            return ai.touchTime;
        }
        // Unknown names give 0, which ChangeAnimationTime treats as no upper limit.
        return 0;
    }

    public void ChangeAnimation()
    {
        string animName = convertAnimIDToName(_animations.value);
        var player = _lvlData.teams[EditAnimTeam].players[EditAnimPlayer];
        player.animation = animName;

        float animTime = getTouchEventTime(animName);
        player.animTime = animTime;

        // Scrubbing starts a quarter second before the touch time, clamped at 0: a touch at 0.6
        // starts at 0.35, and one at 0.1 starts at 0.
        float animStartTime = animTime - 0.25f;
        if(animStartTime < 0)
        {
           animStartTime = 0;
        }
        player.animStartTime = animStartTime;

        _animTimeSlider.maxValue = _testMatch.GetAnimTotalTime(animName);
        _animTimeSlider.value = animStartTime;
        // ChangeAnimationTime sends the animation and its start time to the executor.
        ChangeAnimationTime();
    }

    public void ChangeAnimationTime()
    {
        if(!_tester) return;
        // Subtracting one undoes the empty first entry, so the empty choice sends -1.
        int animID = _animations.value - 1;
        var player = _lvlData.teams[EditAnimTeam].players[EditAnimPlayer];
        // The start time may not pass the touch time; in that case the slider is pulled back and
        // nothing is sent in this call.
        if(player.animTime > 0 && _animTimeSlider.value > player.animTime)
        {
            _animTimeSlider.value = player.animTime;
        }
        else
        {
            _tester.SetInteger(string.Format("setAnimation_{0}_{1}", EditAnimTeam, EditAnimPlayer), animID);
            _tester.SetFloat(string.Format("setAnimationStartTime_{0}_{1}", EditAnimTeam, EditAnimPlayer), _animTimeSlider.value);
            _lvlData.teams[EditAnimTeam].players[EditAnimPlayer].animStartTime = _animTimeSlider.value;
        }
    }

    public void ClearAnimationSelect()
    {
        EditAnimTeam = EditAnimPlayer = -1;
        EnableCollider(true);
    }

    public void ResetToFormationPos()
    {
        foreach(var team in _lvlData.teams)
        {
            foreach(var player in team.players)
            {
                // Asks the executor for each player's formation spot; with TestRemoteMatch, a
                // missing key leaves the position at Vector3.zero.
                _tester.TryGetValue(string.Format("formation_{0}_{1}", team.id, player.id), out player.position);
            }
        }
        // Pushes the new positions so the scene moves to them.
        UpdateConfig();
    }

    public void LookAtBall()
    {
        Vector3 ballPos = _testMatch.GetBall().position;
        ballPos.y = 0;
        for(int t = 0; t < 2; ++t)
        {
           for(int p = 0; p < _testMatch.teamPlayerCount; ++p)
           {
              var player = _testMatch.GetPlayer(t, p);
              Vector3 playerPos = player.position;
              Vector3 forward = ballPos - playerPos;
              // Yaw in degrees, measured from +z towards +x: a ball lying straight along +x from
              // the player gives 90.
              float angle = Mathf.Atan2(forward.x, forward.z) * Mathf.Rad2Deg;
              // Sent straight to the executor and not stored in the level data here.
              _tester.SetFloat(string.Format("setAngle_{0}_{1}", t, p), angle);
           }
        }
    }    

    public enum Mode
    {
        DRAG_MODE,
        EDIT_ROLE_MODE,
        EDIT_ANIMATION_MODE,
        EDIT_PASS_MODE
    }
}
