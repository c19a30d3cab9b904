/*
 * Counts the shared 180-second round down each frame and shows it as m:ss. At zero it tells the UI
 * and both body slots to end, then stops itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerr : MonoBehaviour
{
    [SerializeField]
    private Text timetext;

    public static int points = 0;

    public static float timeleft = 180;

    void Start()
    {
        // Statics outlive the scene, so each round resets them here.
        points = 0;
        timeleft = 180;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        if (timeleft <= 0)
        {
            timetext.text = "0:00";
            uioperator.uiop.OutOfTime();
            if (bodyoperator.slot1 != null)
            {
                bodyoperator.slot1.endd();
            }
            if (bodyoperator.slot2 != null)
            {
                bodyoperator.slot2.endd();
            }
            enabled = false;
            return;
        }
        // With the ceiling, 125.3 s shows as 2:06 and 0.4 s as 0:01.
        var ceiledtime = Mathf.CeilToInt(timeleft);
        timetext.text = ceiledtime / 60 + ":" + (ceiledtime % 60).ToString().PadLeft(2, '0');
    }
}
