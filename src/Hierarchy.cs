/*
 * Builds a tree of named nodes in the composite style, where composites keep ordered child lists
 * and recurse when displayed and leaves only log on Add and Remove. At Start a sample tree is
 * built and logged, followed by NGUI's hierarchy text for the root object.
 */
using UnityEngine;
using System.Collections.Generic;

abstract class GUIComponent {

	protected string name;

	// Constructor
	public GUIComponent(string name) {
		
		this.name = name;

	}
	
	public abstract void Add(GUIComponent c);
	public abstract void Remove(GUIComponent c);
	public abstract void Display(int depth);
}

/**
 * Composite
 * represents panels and containers
 */
class GUIComposite : GUIComponent {

	private GameObject Group;
	/// <summary>
	/// This list is public, so children can be changed without going through Add or Remove.
	/// Insertion order is the display order.
	/// </summary>
	public List<GUIComponent> _children = new List<GUIComponent>();
	
	// Constructor
	public GUIComposite(string name)  : base(name) {}

	public override void Add(GUIComponent c) {
		_children.Add(c);
	}

	public override void Remove(GUIComponent c) {
		_children.Remove(c);
	}

	public override void Display(int depth) {
		
		Debug.Log("-" + depth + " " + name);
		
		// Recursively display child nodes
		foreach (GUIComponent component in _children)
		{
			// Each level adds 2, so Display(1) logs "-1 ROOT", "-3 LegTree", "-5 femur" and "-5
			// tibia".
			component.Display(depth + 2); // Adjust hierarchical depth when going through children
		}

	}

}
/**
 * Leaf
 * represents atomic components (labels, buttons)
 */
class GUILeaf : GUIComponent {

	// Constructor
	public GUILeaf(string name)  : base(name) {}
	
	public override void Add(GUIComponent c) {
		Debug.Log("Not adding to leaf");
	}
	
	public override void Remove(GUIComponent c) {
		Debug.Log("Not removing leaf");
	}

	public override void Display(int depth) {
		Debug.Log("-" + depth + " " + name);
	}
}


public class Hierarchy : MonoBehaviour
{
	public GameObject root;


	void Start()
	{

		GUIComposite panel = new GUIComposite("ROOT");

		GUIComposite legTree = new GUIComposite("LegTree");
		legTree.Add(new GUILeaf( "femur"));
		legTree.Add(new GUILeaf( "tibia"));
		panel.Add(legTree);

		panel.Display(1);

		// Logs the hierarchy of the public root GameObject, separately from the composite tree
		// above.
		Debug.Log(NGUITools.GetHierarchy(root));


	}


}
