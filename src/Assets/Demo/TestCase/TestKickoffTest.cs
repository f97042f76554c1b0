/*
 * Extends the kickoff test by showing a score display and a UI panel for the length of a match,
 * handing the score display the tester and match objects, and registering under its own type name.
 */
using UnityEngine;

public class TestKickoffTest : TestKickoff {

    [SerializeField]
    GameObject _score;

    [SerializeField]
    GameObject _ui;

    void OnEnable()
    {
        RegisterType("TestDebugMatch");
    }

    public override void OnMatchStart()
    {
        base.OnMatchStart();
        _score.SetActive(true);
        _score.GetComponent<DisplayScore>().SetTestData(_tester, _testMatch);
        _ui.SetActive(true);
    }

    public override void OnMatchOver()
    {
        base.OnMatchOver();
        _score.SetActive(false);
        _ui.SetActive(false);

    }
}
