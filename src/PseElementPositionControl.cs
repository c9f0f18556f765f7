/*
 * Moves a marker sprite over the grid cell of the selected element, recomputing the position on
 * each selection change and once after the first frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PseElementPositionControl : MonoBehaviour
{
    public UISprite marker;

    private string group;
    private string period;
    private Vector3 markerResetPos = Vector3.zero;

    private void Awake()
    {
        Debug.Log(markerResetPos.ToString());
    }

    private void OnEnable()
    {
        PSEControl.onElementSelectionChange += UpdatePosition;
    }

    private void OnDisable()
    {
        PSEControl.onElementSelectionChange -= UpdatePosition;
    }

    IEnumerator Start()
    {
        // Waits for the end of the first frame before the first placement.
        yield return new WaitForEndOfFrame();
        UpdatePosition(PSEControl.CurrentElement);
    }

    void UpdatePosition(string element)
    {
        Debug.Log("We are in the update position!");

        // Each call restarts from a fixed origin, so offsets never accumulate; columns are 4.306
        // apart and periods 5.5.
        marker.transform.localPosition = new Vector3(-68.8f, 16.6f, 0f);
        group = ChemDB.GetElementPropertyRaw(element, ElementProperty.GROUP);
        period = ChemDB.GetElementPropertyRaw(element, ElementProperty.PERIOD);
        int groupNumber = 0;
        int.TryParse(group, out groupNumber);

        int periodNumber = 0;
        int.TryParse(period, out periodNumber);

        Debug.Log("group: " + groupNumber.ToString() + " period: " + periodNumber.ToString());

        Vector3 pos = marker.transform.localPosition;
        if (periodNumber < 5)
        {
            if (groupNumber > 2)
            {
                // Groups above 2 in periods below 5 are shifted 14 extra columns. Group 13 in
                // period 2 gives (13+14)*4.306 = 116.262, so x becomes 47.462, and y drops by
                // 2*5.5-5.5 = 5.5 to 11.1.
                pos.x += (groupNumber + 14) * 4.306f;
            }
            else
            {
                pos.x += (groupNumber - 1) * 4.306f;
            }
        }
        else
        {
            // A group that reads as 0, including text that TryParse rejects, places the element by
            // atomic number instead: 57 gives (57-55)*4.306 = 8.612.
            if (groupNumber == 0)
            {
                    string atomicNumberText = ChemDB.GetElementPropertyRaw(element, ElementProperty.ATOMIC_NUMBER);
                    Debug.Log("an: " + atomicNumberText);
                    float atomicNumber = 0;
                    float.TryParse(atomicNumberText, out atomicNumber);
                    pos.x += (atomicNumber-55) * 4.306f;
            }
            else
            {
                pos.x += (groupNumber - 1) * 4.306f;
            }
        }
        pos.y -= (periodNumber * 5.5f) - 5.5f;
        pos.z = 0;

        marker.transform.localPosition = pos;
    }
}
