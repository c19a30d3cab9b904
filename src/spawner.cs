/*
 * Spawns one random part prefab under a parent every spawnSpeed seconds until the shared timer
 * runs out. The static facestageamount decides which limbtype values can be rolled. The rolled
 * integer is matched against limbtype, and a random prefab from that kind's array is placed at a
 * fixed local position.
 */
using UnityEngine;
using UnityEngine.UI;

public class spawner : MonoBehaviour
{
    [SerializeField]
    private float spawnSpeed;

    [SerializeField]
    private Transform parent;
    /// <summary>
    /// Seconds until the next spawn; it starts at 0, so the first Update spawns at once.
    /// </summary>
    private float nextspawn;

    [SerializeField]
    private GameObject[] bodies, hands, legs, mouths, noses, eyes, hairs;

    /// <summary>
    /// 0 allows body, hand and leg, 1 allows all seven kinds, and 2 allows only the four face
    /// parts; any other value leaves r at 0, a body.
    /// </summary>
    public static int facestageamount;


    void Update()
    {
        if (timerr.timeleft <= 0)
        {
            // Disabling stops further Update calls once time is up.
            enabled = false;
            return;
        }
        nextspawn -= Time.deltaTime;
        // A loop rather than an if, so a frame longer than spawnSpeed spawns several parts and
        // carries the leftover time forward.
        while (nextspawn <= 0)
        {
            nextspawn += spawnSpeed;

            int r = 0;
            // Flooring a float that starts at 0.5 gives 0 only on [0.5, 1), so body is half as
            // likely as each other kind: at stage 0 about 20% body, 40% hand and 40% leg.
            if (facestageamount == 0) { r = Mathf.FloorToInt(Random.Range(0.5f, 2.99999f)); }
            else if (facestageamount == 1) { r = Mathf.FloorToInt(Random.Range(0.5f, 6.99999f)); }
            else if (facestageamount == 2) { r = Random.Range(3, 7); }

            switch (r)
            {
                case (int)limbtype.body:
                    // Instantiated at the origin under parent, then moved with localPosition so
                    // the offset is measured from parent.
                    var body = Instantiate(bodies[Random.Range(0, bodies.Length)], Vector3.zero, Quaternion.identity, parent);
                    body.transform.localPosition = new Vector3(90, -32.5f, 0);
                    break;
                case (int)limbtype.hand:
                    var hand = Instantiate(hands[Random.Range(0, hands.Length)], Vector3.zero, Quaternion.identity, parent);
                    hand.transform.localPosition = new Vector3(90, -32.5f, 0);
                    break;
                case (int)limbtype.leg:
                    var leg = Instantiate(legs[Random.Range(0, legs.Length)], Vector3.zero, Quaternion.identity, parent);
                    leg.transform.localPosition = new Vector3(90, -32.5f, 0);
                    break;
                case (int)limbtype.mouth:
                    var mouth = Instantiate(mouths[Random.Range(0, mouths.Length)], Vector3.zero, Quaternion.identity, parent);
                    // Face parts use local z -7 rather than 0, which gives them a different depth
                    // from body, hand and leg.
                    mouth.transform.localPosition = new Vector3(90, -32.5f, -7);
                    break;
                case (int)limbtype.nose:
                    var nose = Instantiate(noses[Random.Range(0, noses.Length)], Vector3.zero, Quaternion.identity, parent);
                    nose.transform.localPosition = new Vector3(90, -32.5f, -7);
                    break;
                case (int)limbtype.eye:
                    var eye = Instantiate(eyes[Random.Range(0, eyes.Length)], Vector3.zero, Quaternion.identity, parent);
                    eye.transform.localPosition = new Vector3(90, -32.5f, -7);
                    break;
                case (int)limbtype.hair:
                    var hair = Instantiate(hairs[Random.Range(0, hairs.Length)], Vector3.zero, Quaternion.identity, parent);
                    hair.transform.localPosition = new Vector3(90, -32.5f, -7);
                    break;
            }
        }
    }
}
