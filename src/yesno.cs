using UnityEngine;

public class yesno : MonoBehaviour
{
    float flt, timerr;

    private void OnEnable()
    {
        timerr = 1.5f;
    }

    private void Update()
    {
        timerr -= Time.deltaTime;
        // Scales in over a third of a second, holds until 1.5 seconds, then shrinks.
        flt = Mathf.Clamp01(flt + (timerr > 0 ? 1 : -1) * Time.deltaTime * 3);
        var tim = (float)scr_easings.EaseOutCubic(flt);
        transform.localScale = new Vector3(tim, tim, tim);
        // Clamp01 makes the value land exactly on 0.
        if (flt == 0)
        {
            gameObject.SetActive(false);
        }
    }
}
