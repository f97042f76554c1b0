/*
 * Base for test cases that hook into a TestMatch on the same GameObject. RegisterType sets the
 * match type and subscribes to the match events once, and a case disables itself when a different
 * type is selected. Start and over events reach the overridable hooks only while the case is
 * enabled. Between start and over, _tester holds the first enabled executor.
 */
using UnityEngine;
using System.Timers;
using System.Linq;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;
using System.Collections.Generic;

public class TestCase : MonoBehaviour
{
    protected TestMatch _testMatch;
    protected TestMatchExecutor _tester;
    private List<Behaviour> components_ = new List<Behaviour>();

    public void RegisterType(string type)
    {
        // Records whether an earlier call already subscribed; MatchType is still set on every
        // call, but the handlers compare against the type from the first call.
        bool registered = _testMatch != null;
        _testMatch = GetComponent<TestMatch>();
        _testMatch.MatchType = type;
        if (registered)
        {
            return;
        }
        _testMatch.OnMatchTypeChanged += matchType =>
        {
            if (type != matchType)
            {
                enabled = false;
            }
        };

        _testMatch.OnMatchStart += matchType =>
        {
            // First throws if no executor on this object is enabled.
            _tester = GetComponents<TestMatchExecutor>().First(c => c.enabled);
            CallChildOnStart();
        };
        _testMatch.OnMatchOverEvent += () =>
        {
            _tester = null;
            CallChildOnOver();
        };
    }

    public virtual void OnMatchStart()
    { }

    public virtual void OnMatchOver()
    { }

    void CallChildOnStart()
    {
        if (enabled)
        {
            OnMatchStart();
        }
    }

    void CallChildOnOver()
    {
        if (enabled)
        {
            OnMatchOver();
        }
        // Components enabled through enableComponent during the match are turned off here and the
        // list is cleared.
        foreach (var c in components_)
        {
            c.enabled = false;
        }
        components_.Clear();
    }

    /// <summary>
    /// Adds the component or re-enables the existing one, then records it for disabling at match
    /// over; calling it twice for one type records the component twice.
    /// </summary>
    protected T enableComponent<T>() where T : Behaviour
    {
        if (gameObject.GetComponent<T>() == null)
        {
            gameObject.AddComponent<T>();
        }
        else
        {
            var t = gameObject.GetComponent<T>();
            t.enabled = true;
        }
        var ret = gameObject.GetComponent<T>();
        components_.Add(ret);
        return ret;
    }

    protected virtual void OnDisable()
    {
    }
}
