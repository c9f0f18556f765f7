/*
 * Shows a unit label and an arrow label whose text SetArrow switches by direction.
 */
using UnityEngine;

public class UnitSelectionTriggerControl : MonoBehaviour {

    public UILabel unit;
    public UILabel arrow;

    public enum Direction
    {
        UP,
        DOWN
    }

	// Use this for initialization
	void Start () 
    {
	
	}
	
    public void SetUnit(string unitText)
    {
        unit.text = unitText;
    }

    /// <summary>
    /// Values other than UP and DOWN leave the arrow text unchanged.
    /// </summary>
    public void SetArrow(Direction d)
    {
        if (d == Direction.DOWN)
        {
            arrow.text = "<|";
        }

        else if (d == Direction.UP)
        {
            arrow.text = "|>";
        }
    }
}
