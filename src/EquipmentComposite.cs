/*
 * Equipment piece that keeps a private list of child pieces, edited only by AddChild and
 * RemoveChild.
 */
using UnityEngine;
using System.Collections.Generic;


public class EquipmentComposite : EquipmentComponent
{
    private List<EquipmentComponent> _children = new List<EquipmentComponent>();

    public EquipmentComposite() {}

    public void AddChild(EquipmentComponent component) {
        _children.Add(component);
    }

    public void RemoveChild(EquipmentComponent component) {
        // List.Remove drops only the first matching entry, so a piece added twice stays listed
        // once.
        _children.Remove(component);
    }

    void Start()
    {
        
    }
}
