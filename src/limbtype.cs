/*
 * Seven part kinds whose integer values 0 to 6 select spawner's prefab arrays.
 */
using UnityEngine;

public enum limbtype
{
    body,
    hand,
    leg,
    mouth,
    nose,
    eye,
    hair
}
