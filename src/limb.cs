/*
 * A component that only carries an array of GameObjects, phsx.
 */
using UnityEngine;

public class limb : MonoBehaviour
{
    public GameObject[] phsx;
}
