/*
 * Runs a level test. On match start it enables ball-destination input and ScoreHeroCamera, loads
 * the LevelData held by the sibling LevelEditor into _tester, and shows the UI and score display.
 * On match over it disables that camera, hides the panels and re-enables LevelEditor for further
 * editing.
 */
using UnityEngine;

public class TestLevel : TestCase
{
    //关卡测试
    [SerializeField]
    private string LevelName;

    [SerializeField]
    private GameObject ui;

    [SerializeField]
    private GameObject _score;

    [SerializeField]
    private bool _manualControl = true;

    void OnEnable()
    {
        RegisterType("TestDebugLevel");
    }

    public override void OnMatchStart()
    {
        this.enableComponent<BallDestInput>();
        var mainCam = GameObject.Find("Main Camera");
        // The camera component is added on first use and enabled on every start, because
        // OnMatchOver only disables it.
        if (!mainCam.GetComponent<ScoreHeroCamera>())
        {
            mainCam.AddComponent<ScoreHeroCamera>();
        }
        mainCam.GetComponent<ScoreHeroCamera>().enabled = true;

        LevelName = PlayerPrefs.GetString("levelname");

        var comp = GetComponent<LevelEditor>();
        LevelData levelData = comp.LevelData;

        LevelDataLoader.ApplyLevelData(_tester, levelData);

        // Set after the level data is applied, so if that data also carries manualControl, the
        // inspector's _manualControl is the value the tester ends with.
        _tester.SetBoolean("manualControl", _manualControl);
        ui.SetActive(true);

        _testMatch.refreshTouchPlayerCollisionBox();

        _score.SetActive(true);
        _score.GetComponent<DisplayScore>().SetTestData(_tester, _testMatch);
    }


    public override void OnMatchOver()
    {
        base.OnMatchOver();
        var cam = GameObject.Find("Main Camera");
        cam.GetComponent<ScoreHeroCamera>().enabled = false;
        GetComponent<LevelEditor>().enabled = true;
        ui.SetActive(false);
        _score.SetActive(false);

    }
}
