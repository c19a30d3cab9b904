/*
 * Sways each transform in parts.phsx around its starting z rotation with a random phase and speed,
 * starting 4 seconds after enabling and easing up over 1.5 seconds.
 */
using UnityEngine;

public class wigglywiggle : MonoBehaviour
{
    [SerializeField]
    private limb parts;
    private float[] offset, speed, startrot;
    /// <summary>
    /// Starts true so the first enable is ignored; only after one disable does an enable roll the
    /// values and let Update animate.
    /// </summary>
    private bool off=true;
    private float timer = 12;

    private void OnDisable()
    {
        off = false;
    }

    private void OnEnable()
    {
        if (off) { return; }
        offset = new float[parts.phsx.Length];
        speed = new float[parts.phsx.Length];
        startrot = new float[parts.phsx.Length];
        for (int i = 0; i < parts.phsx.Length; i++)
        {
            offset[i] = Random.Range(0, 2 * Mathf.PI);
            speed[i] = Random.Range(3f, 5f);
            startrot[i] = parts.phsx[i].transform.localEulerAngles.z;
        }
        timer = 12;
    }
    void Update()
    {
        if (off) { return; }
        timer -= Time.deltaTime;

        if (timer <= 8)
        {
            // The ramp is 0 at timer 8 and reaches 1 by 6.5, after which the sway peaks at 7
            // degrees.
            float amplitude = (float)scr_easings.EaseInCubic(Mathf.Clamp01((8 - timer) / 1.5f));
            for (int i = 0; i < parts.phsx.Length; i++)
            {
                parts.phsx[i].transform.localEulerAngles = new Vector3(0, 0, Mathf.Sin(timer * speed[i] + offset[i]) * 7 * amplitude + startrot[i]);
            }
        }
    }
}
