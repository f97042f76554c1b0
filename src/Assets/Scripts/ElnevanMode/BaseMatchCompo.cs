/*
 * Caches sibling match components on enable and clears the executor on disable, which subclasses
 * check for null before use.
 */
using UnityEngine;
using System.Linq;

public class BaseMatchCompo : MonoBehaviour
{
    protected TestMatch _testMatch;
    protected TestMatchExecutor _tester;
    public virtual void OnEnable()
    {
        _testMatch = GetComponent<TestMatch>();
        // First throws if no executor is enabled.
        _tester = GetComponents<TestMatchExecutor>().First(c => c.enabled);
    }
    public virtual void OnDisable()
    {
        _tester = null;
    }
}
