/*
 * Drives a kickoff test by pushing inspector settings into _tester as named values: manual
 * control, two team formations, widths and defence lines. Manual control switches between
 * BallDestInput with ScoreHeroCamera and the CameraController. OnMatchStart enables the input
 * component, makes sure ScoreHeroCamera exists, then applies the control mode. OnValidate re-sends
 * every setting whenever the inspector changes, so edits take effect while a match runs, and
 * _oldManualControl limits the camera and input swap to real flips of the flag.
 */
using UnityEngine;

public class TestKickoff : TestCase
{
    /// <summary>
    /// Values double as indexes into CODES, so the order of members here and of entries there must
    /// match; each of the 26 members, 0 through 25, has exactly one entry.
    /// </summary>
    private enum FormationCode
    {
        FC_31312_DM = 0,     // 32(2)-3(1)-3(1)-2 
        FC_3232_DM = 1,      // 32-3-2(1)-2 
        FC_3412 = 2,         // 34(1)-12
        FC_3421_DM = 3,      // 34-2(1)-1-2 
        FC_3421 = 4,         // 34-21
        FC_343 = 5,          // 3-4-3 
    FC_343_W = 6,        // 3-4-3
        FC_343_DM_W = 7,     // 3-4(1)-3
        FC_352 = 8,          // 3-5-2 
        FC_4132 = 9,         // 41(1)-32
        FC_4141 = 10,        // 41-41
        FC_4231_N = 11,      // 42(1)-3(1) 
        FC_4231_W = 12,      // 42(1)-3(1)
        FC_433_N = 13,       // 4-3(1)-3 
        FC_4321_N = 14,      // 4-3-2(1)
        FC_4312_N = 15,      // 4-3-1(1)-2 
        FC_442 = 16,         // 4-4-2 
        FC_442_W = 17,       // 4-4-2 
        FC_442_N = 18,       // 4-4-2 
        FC_451 = 19,         // 4-5-1 
        FC_5122_DM_WB = 20,  // 5-12-2 
        FC_5122_DM_N = 21,   // 5-12-2 
        FC_523_N = 22,       // 5-23 
        FC_5212_WB = 23,     // 5-2-12 
        FC_532_WB = 24,      // 5-32 
        FC_541 = 25,         // 5-4-1 
    }

    [SerializeField]
    bool manualControl = false;
    /// <summary>
    /// Last value applied by updateConfig; it starts false, so having manualControl on at the first
    /// update counts as a change.
    /// </summary>
    bool _oldManualControl = false;

    /// <summary>
    /// The 0 and 1 fields are sent separately for the two sides, and the inspector limits each to
    /// -1, 0 or 1.
    /// </summary>
    [SerializeField, Range(-1, 1), Header("宽度窄-1到宽1")]
    int formationWith0 = 0;
    [SerializeField, Range(-1, 1)]
    int formationWith1 = 0;
    [SerializeField, Range(-1, 1), Header("防线低-1到高1")]
    int defenceLine0 = 0;
    [SerializeField, Range(-1, 1)]
    int defenceLine1 = 0;

    [SerializeField]
    FormationCode formation0 = FormationCode.FC_442;
    [SerializeField]
    FormationCode formation1 = FormationCode.FC_442;

    /// <summary>
    /// Packed values sent to the tester in place of the enum number, e.g. formation0 = FC_442 (16)
    /// sends CODES[16].
    /// </summary>
    int[] CODES = new int[]
    {
        0xA2548E,    // FC_31312_DM
        0xA0554E,    // FC_3232_DM
        0xA26C0E,    // FC_3412
        0x402B6E,    // FC_3421_DM
        0x456C0E,    // FC_3421
        0xE06C0E,    // FC_343
        0xE2448E,    // FC_343_W
        0x48836E,    // FC_343_DM_W
        0xA07C0E,    // FC_352
        0xA0549B,    // FC_4132
        0x406C9B,    // FC_4141
        0x47281B,    // FC_4231_N
        0x4AA81B,    // FC_4231_W
        0xE0381B,    // FC_433_N
        0x45381B,    // FC_4321_N
        0xA2381B,    // FC_4312_N
        0xA06C1B,    // FC_442
        0xA2449B,    // FC_442_W
        0xA2289B,    // FC_442_N
        0x407C1B,    // FC_451
        0xA02AAE,    // FC_5122_DM_WB
        0xA0289F,    // FC_5122_DM_N
        0xE0281F,    // FC_523_N
        0xA22A2E,    // FC_5212_WB
        0xA03A2E,    // FC_532_WB
        0x406C1F,    // FC_541
    };

    private BallDestInput inputball;

    void OnEnable()
    {
        RegisterType("TestKickoff");
    }

    void OnValidate()
    {
        updateConfig();
    }

    public override void OnMatchStart()
    {
        // Runs before inputball exists, so a control-mode change detected here only toggles the
        // cameras; the explicit call below repeats the switch once the input component is enabled.
        updateConfig();

        inputball = this.enableComponent<BallDestInput>();

        GameObject mainCam = GameObject.Find("Main Camera");
        if (!mainCam.GetComponent<ScoreHeroCamera>())
        {
            mainCam.AddComponent<ScoreHeroCamera>();
        }

        OnManualControlChanged();

        _testMatch.refreshTouchPlayerCollisionBox();
    }

    /// <summary>
    /// Has no effect until _tester is set, so OnValidate calls made outside a match change nothing.
    /// </summary>
    private void updateConfig()
    {
        if (_tester != null)
        {
            _tester.SetBoolean("manualControl", manualControl);
            _tester.SetInteger("formation0", CODES[(int)formation0]);
            _tester.SetInteger("formation1", CODES[(int)formation1]);

            _tester.SetInteger("formationWith0", formationWith0);
            _tester.SetInteger("formationWith1", formationWith1);
            _tester.SetInteger("defenceLine0", defenceLine0);
            _tester.SetInteger("defenceLine1", defenceLine1);

            // Reacts only to a flip, so repeated validations with an unchanged flag leave the
            // components alone.
            if (_oldManualControl != manualControl)
            {
                _oldManualControl = manualControl;
                OnManualControlChanged();
            }
        }
    }

    private void OnManualControlChanged()
    {
        if(inputball)
        {
            inputball.enabled = manualControl;
        }

        // Each camera component is touched only if present, and CameraController and
        // ScoreHeroCamera are always set to opposite states.
        GameObject mainCam = GameObject.Find("Main Camera");
        if (mainCam.GetComponent<CameraController>())
        {
            mainCam.GetComponent<CameraController>().enabled = !manualControl;
        }
        if (mainCam.GetComponent<ScoreHeroCamera>())
        {
            mainCam.GetComponent<ScoreHeroCamera>().enabled = manualControl;
        }
    }
}
