/*
 * Hides the out-of-time screen on Awake, which needs the field set beforehand, and publishes
 * itself in uiop so OutOfTime can show it later.
 */
using UnityEngine;

public class uioperator : MonoBehaviour
{
    public static uioperator uiop;

    [SerializeField]
    private GameObject outoftimescreen;

    void Awake()
    {
        uiop = this;
        outoftimescreen.SetActive(false);
    }

    public void OutOfTime()
    {
        outoftimescreen.SetActive(true);
    }
}
