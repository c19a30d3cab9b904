/*
 * Grows the object to full scale over a third of a second, holds it until 1.5 s after enabling,
 * then shrinks it and deactivates it.
 */
using UnityEngine;

public class yesno : MonoBehaviour
{
    float progress, timer;

    private void OnEnable()
    {
        timer = 1.5f;
    }

    private void Update()
    {
        timer -= Time.deltaTime;
        // progress is not reset on enable; it is 0 left over from the previous deactivation.
        progress = Mathf.Clamp01(progress + (timer > 0 ? 1 : -1) * Time.deltaTime * 3);
        var scale = (float)scr_easings.EaseOutCubic(progress);
        transform.localScale = new Vector3(scale, scale, scale);
        if (progress == 0)
        {
            gameObject.SetActive(false);
        }
    }
}
