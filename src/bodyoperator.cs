/*
 * Each body claims the first free of two static slots when enabled; endd clears its own slot and
 * deactivates its object, so a third body gets no slot.
 */
using UnityEngine;

public class bodyoperator : MonoBehaviour
{
    public static bodyoperator slot1, slot2;

    void OnEnable()
    {
        if (slot1 == null) { slot1 = this; }
        else if (slot2 == null) { slot2 = this; }
    }

    public void endd()
    {
        if (slot1 == this) { slot1 = null; }
        if (slot2 == this) { slot2 = null; }
        gameObject.SetActive(false);
    }
}
