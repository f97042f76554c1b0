using UnityEngine;

// The ball settings of TestTouch and TestGoalKeep, sent to the engine every frame.
public class TestBallSetting : BaseMatchCompo
{
    public float _speed = 20;
    public bool _usePass = true;
    public bool AutoUpdate = true;

    void Update()
    {
        if (_tester == null)
        {
            return;
        }
        _tester.SetFloat("ball_speed", _speed);
        _tester.SetBoolean("use_pass", _usePass);
        _tester.SetBoolean("auto_update", AutoUpdate);
    }
}
