/*
 * Shows score samples from the executor as labelled dots, along with a debug panel. Each Update,
 * when score_ball_pos is available, the ball marker moves there and the dots under ScoreTarget are
 * rebuilt from score_0, score_1 and so on, laid out on a square grid around ScoreTarget. Holding
 * Left Ctrl with the left button moves ScoreTarget, and Space presses whichever of Pause or Resume
 * is showing. SetTestData must run first: it stores the executor and match, fills the score-type
 * dropdown and wires the buttons, which write requests or match_running to the executor.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DisplayScore : MonoBehaviour
{
    /// <summary>
    /// The order matches the dropdown index sent as score_type; Score_end only bounds the option
    /// loop, and the six-character Score_ prefix is cut off for display.
    /// </summary>
    enum ScoreType
    {
        Score_position,
        Score_timing,
        Score_dribble,
        Score_shortpass,
        Score_longpass,
        Score_shoot,
        Score_end

    }

    TestMatchExecutor _tester;
    TestMatch _testMatch;

    [SerializeField] GameObject _ui;
    Dropdown _scoretype;
    /// <summary>
    /// The grid runs from -6 in steps of 1.1, so each axis has 11 values from -6 to 5.0.
    /// </summary>
    const float _scoreRange = 6;
    const float _scoreInterval = 1.1f;
    /// <summary>
    /// Sent as ahead_time with each score request.
    /// </summary>
    [SerializeField, Range(0, 1)] float _aheadTime;
    // Update is called once per frame
    void Update ()
    {
        // Nothing runs until SetTestData supplies an executor.
        if (!_tester)
            return;
        Vector3 scorepos;
        if(_tester.TryGetValue("score_ball_pos", out scorepos))
        {
            var ballgo = transform.Find("ball");
            ballgo.position = scorepos;
            var targetRoot = transform.Find("ScoreTarget");

            foreach(Transform child in targetRoot)
            {
                Destroy(child.gameObject);
            }

            var center = targetRoot.position;
            int spawnIndex = 0;
            for (float i = -_scoreRange;  i <= _scoreRange;  i += _scoreInterval)
            {
                for (float j = -_scoreRange; j <= _scoreRange; j += _scoreInterval)
                {
                    float score;
                    // A missing key ends only the current inner loop; spawnIndex has already
                    // advanced, so the next row tries the following key.
                    if (!(_tester.TryGetValue("score_" + (spawnIndex++), out score)))
                        break;
                    var dot = Instantiate(Resources.Load<GameObject>("ScorePoint"), targetRoot);
                    dot.transform.position = center +  new Vector3(i,0.1f,j);
                    // Scores are shown truncated toward zero.
                    dot.GetComponentsInChildren<TextMesh>()[0].text = ((int)score).ToString();
                }
            }
        }


        if (Input.GetMouseButton(0) && Input.GetKey(KeyCode.LeftControl))
        {
            // Moving ScoreTarget clears its old dots first; the target is placed 0.1 above the hit
            // point.
            var targetRoot = transform.Find("ScoreTarget");

            foreach (Transform child in targetRoot)
            {
                Destroy(child.gameObject);
            }


            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                targetRoot.position = new Vector3(hit.point.x, 0.1f, hit.point.z);
            }
        }

        if (Input.GetKeyDown(KeyCode.Space) && _ui.activeSelf)
        {
            _ui.transform.Find(_ui.transform.Find("Pause").gameObject.activeSelf ? "Pause" : "Resume").GetComponent<Button>().onClick.Invoke();
        }
    }

    void OnEnable()
    {
        _ui.SetActive(true);
        // The panel always opens in the running state, with Pause showing.
        _ui.transform.Find("Pause").gameObject.SetActive(true);
        _ui.transform.Find("Resume").gameObject.SetActive(false);
    }
    void OnDisable()
    {
        _ui.SetActive(false);
    }

    internal void SetTestData(TestMatchExecutor tester, TestMatch match)
    {
        _tester = tester;
        _testMatch = match;
        _scoretype = _ui.transform.Find("ScoreType").GetComponent<Dropdown>();
        _scoretype.ClearOptions();
        var options = new List<string>();
        for (var type = ScoreType.Score_position; type < ScoreType.Score_end; type++)
        {
            options.Add(type.ToString().Substring(6));
        }
        _scoretype.AddOptions(options);
        // Listeners are removed first so repeated calls do not stack handlers.
        _ui.transform.Find("Score").GetComponent<Button>().onClick.RemoveAllListeners();
        _ui.transform.Find("Pause").GetComponent<Button>().onClick.RemoveAllListeners();
        _ui.transform.Find("Resume").GetComponent<Button>().onClick.RemoveAllListeners();
        _ui.transform.Find("Score").GetComponent<Button>().onClick.AddListener(OnScoreButton);
        _ui.transform.Find("Pause").GetComponent<Button>().onClick.AddListener(() => OnPauseGame(true));
        _ui.transform.Find("Resume").GetComponent<Button>().onClick.AddListener(() => OnPauseGame(false));
    }
    /// <summary>
    /// Requests scores for the player closest to the ball (Key is the team, Value the player),
    /// centred on ScoreTarget's ground position. It uses the dropdown's score type and the same
    /// range and interval as the display grid.
    /// </summary>
    void OnScoreButton()
    {
        var targetRoot = transform.Find("ScoreTarget");
        var pos = targetRoot.position;
        var player = _testMatch.GetBallClosestPlayer();
        _tester.SetInteger("get_score_team", player.Key);
        _tester.SetInteger("get_score_player", player.Value);
        _tester.SetFloat("ahead_time", _aheadTime);
        _tester.SetVector("score_pos",
            new double[]
            {
                pos.x,0,pos.z
            }
        );

        _tester.SetInteger("score_type", _scoretype.value);
        _tester.SetFloat("score_range", _scoreRange);
        _tester.SetFloat("score_interval", _scoreInterval);

    }
    /// <summary>
    /// Pause sends match_running false; Resume sends true.
    /// </summary>
    void OnPauseGame(bool pause)
    {
        _tester.SetBoolean("match_running", !pause);
    }
}
