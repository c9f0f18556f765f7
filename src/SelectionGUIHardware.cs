using UnityEngine;

public class SelectionGUIHardware : SelectionGUI
{
	private UIPanel panel;		//widoczność/pozycję
	public UILabel name;		//etykieta dla objektu
	
	private EquipmentComponent currentEquipmentComponent;

	public override void Start()
	{
		base.Start();

		panel = GetComponentInChildren<UIPanel>();
	}
	
    //Ustawia pozycję GUI i dane etykiet
	public override void Set(EquipmentComponent ec)
	{
		currentEquipmentComponent = ec;

		//nie tworzy drugiego ramienia w Transform, tylko wskazuje fizyczne na object
		currentSelection = ec ? ec.GetSelectionGUIPlacementPosition() : null;

		if (currentEquipmentComponent)
		{
			// The panel is shown only on the change from inactive to active.
			if (!Active)
			{
				panel.alpha = 1.0f; //ustawienie widoczności
			}

			Active = true;
			SetWidgetData(currentEquipmentComponent);
		}
	}
	
	protected override void SetWidgetData(EquipmentComponent ec)
	{
		if (name)
		{
			// Shows the name of the GameObject that holds the EquipmentComponent.
			name.text = ec.name;
		}
	}

	public override void Clear()
	{
		Active = false;

		if (name)
		{
			name.text = string.Empty;
		}

		panel.alpha = 0; //ustawienie widoczności na zero
	}
	
	protected override void OnSelectionChange(EquipmentComponent newEquipmentComponent)
	{
		// Clear runs first so a null selection leaves the panel hidden and empty.
		Clear();
		Set(newEquipmentComponent);
	}
}
