using UnityEngine;
using UnityEngine.UI;

// The debug box: shows the lines TestMatch.AddDebugInfo adds.
public class DisplayDebugInfo : MonoBehaviour
{
    public void AddLine(string text)
    {
        var box = GetComponent<Text>();
        box.text = string.IsNullOrEmpty(box.text) ? text : box.text + "\n" + text;
    }
}
