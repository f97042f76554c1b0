/*
 * Draws a debug score map around one player. The player is moved over a 60 by 60 grid of points
 * 0.2 units apart, and at each point the first enabled TestMatchExecutor is asked for a best
 * score, which colours a dot placed there. The player's position is then put back, and team 0
 * players are tinted with the same palette.
 */
using UnityEngine;
using System.Linq;

public class ComputeScore : MonoBehaviour
{
    /// <summary>
    /// Split into team (id / 11) and player (id % 11); for example, 10 is team 0, player 10.
    /// </summary>
    [SerializeField, Range(0, 21)] int ComputePlayerId = 10;
    [SerializeField] Color[] colors;
    [SerializeField] GameObject _match;
	// Use this for initialization
	void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void ComputeScoreAroundPlayer()
    {
        var _testMatch = _match.GetComponent<TestMatch>();
        var _tester = _match.GetComponents<TestMatchExecutor>().First(c => c.enabled);
        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }
        var team = ComputePlayerId / 11;
        var player = ComputePlayerId % 11;
        var playerTrans = _testMatch.GetPlayer(team, player);
        var orgPos = playerTrans.transform.position;
        var closest = _testMatch.GetBallClosestPlayer().Value;

        var range = 30;

        // Offsets run from -30 to 29 on each axis, covering 12 units with one more step on the
        // negative side.
        for (int i = -range; i < range; i++)
        {
            for (int j = -range; j < range; j++)
            {
                var testPos = orgPos + new Vector3(i * 0.2f, 0, j * 0.2f);
                var go = Instantiate(Resources.Load<GameObject>("highscoredot"), transform);
                go.transform.position = testPos + new Vector3(0, 0.1f, 0);
                _tester.SetPlayerPosition(team, player, testPos);
                int labelScore;
                if (_tester.GetBestScore(0, closest, out labelScore))
                {
                    // colors needs an entry for every labelScore returned, and for each team 0
                    // player index below.
                    go.GetComponent<MeshRenderer>().material.color = colors[labelScore];
                }
            }
        }
        _tester.SetPlayerPosition(ComputePlayerId / 11, ComputePlayerId % 11, orgPos);
        for (int i = 0; i < _testMatch.teamPlayerCount; i++)
        {
            Color playerColor = colors[i];
            playerColor.a = 1;
            _testMatch.GetPlayer(0, i).GetComponent<PlayerDebugInfo>().CubeColor = playerColor;
        }
    }
}
