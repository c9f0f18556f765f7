using UnityEngine;

/// <summary>
/// Turns touch gestures into grabbing, dragging and attaching equipment. It registers itself with
/// TouchProcessor under the key "DragControl".
/// </summary>
public class DragControl : MonoBehaviour, ITouch
{
	public enum DraggingType
	{
		SIMPLE = 0,
		PHYSICS = 1
	}

	public LayerMask INTERACTION_MASK;

	public static System.Action<Transform> OnGrabbedObjectChange;//Wywoływana przez setter GrabbedObject
	Transform grabbedObject;
	/// <summary>
	/// The event fires only when the value changes, so repeated null assignments raise it once.
	/// </summary>
	public Transform GrabbedObject
	{ 
		get {return grabbedObject;}
		set 
		{
			//Wywołuje event jeśli grabbedObject != value
			if (grabbedObject != value)
			{
				grabbedObject = value;
				if (OnGrabbedObjectChange != null)
				{
					OnGrabbedObjectChange(grabbedObject); 
				}
			}
		}
	}

	public float spring = 50.0f; //prędkość ruchu do celu
	public float damper = 5.0f; //hamownaie oscylacji
	public float distance = 0.2f; //odległość w jakiej ciało gra

	public float drag = 10; //Siła oporu powietrza w ruchu liniowym
	public float angularDrag = 5; //Siła oporu powietrza w ruchu rotacyjnym
	float oldDrag;
	float oldAngularDrag;
	SpringJoint springJoint; //fizyczne przeciąganie

	public EquipmentComponent grabbedEquipmentComponent;
	public bool objectGrabbed = false; //hit the floor or other nonmovable object with second finger
										//do everything with object first, because he is in air
	public bool objectHitted = false;
	public bool attachToCenterOfMass = false; //zaczepiać do środka masy

	public DraggingType draggingType;
	RaycastHit hit;

	
	#region Init
		private void Start()
		{
			TouchProcessor.iTouchObject["DragControl"] = this;
			if (!springJoint)
			{
				//create a second object for physical attaching
				GameObject go = new GameObject("Rigidbody dragger");
				Rigidbody body = go.AddComponent<Rigidbody>();
				springJoint = go.AddComponent<SpringJoint>();
				// The dragger is moved only by setting its position. The spring then pulls the
				// connected body after it.
				body.isKinematic = true; //powoduje że body nie jest ruszane przez siły, świata fizycznego
			}
		}
	#endregion

	
	#region Metody

		#region Fingers

			public void OnFingerDown(int fingerIndex, Vector2 pos)
			{
				print("OnFingerDown");
				
				// While a first touch already holds an object, further finger downs are ignored.
				if (objectHitted) return; //pierwszy touch wykrył objekt

				bool didHit = Physics.Raycast(
					Camera.main.ScreenPointToRay(pos),
					out hit, 100); 
				
				if (!didHit) return;
				
				//nie ma rigidbody (table)
				//jeżęli istnieje nie jest  nieruchomym (table)
				if (!hit.rigidbody || hit.rigidbody.tag != "reactive") return;

				objectHitted = true;
			}
			
			public void OnFingerUp(int fingerIndex, Vector2 fingerPos, float timeHeldDown)
			{ 
				// Unlike OnDragEnd, this leaves the spring joint and the drag values untouched.
				objectHitted = false;
				objectGrabbed = false;
				GrabbedObject = null; //Wywołuje event jeśli grabbedObject = null
			}
			
			public void OnDragMove(Vector2 pos, Vector2 delta, GameObject hitObject)
			{
				// Three stages across successive calls: raycast, then grab, then drag. The first
				// two events never move the object. hit is a field and carries over between calls.
				if (!objectHitted)
				{
					//Określa czy raycaster przecina jakikolwiek Collider
					//hit zawiera inforację o Colliderze
					bool didHit = Physics.Raycast(
						Camera.main.ScreenPointToRay(pos),
						out hit, 100);

					if (!didHit) return; //raycast nie trafia object
					if (!hit.rigidbody) return; //kolizja nie ma rigidbody

					objectHitted = true; //raycast trafia object
				}
				else if (!objectGrabbed)
				{
					//pozycja wskazanego objektu
					springJoint.transform.position = hit.transform.position;
					
					if (attachToCenterOfMass)
					{
						Vector3 anchor = hit.rigidbody.transform.TransformDirection
							(hit.rigidbody.centerOfMass) + hit.rigidbody.transform.position;
							//pozycja środka masy wskazanego objektu

						anchor = springJoint.transform.InverseTransformPoint(anchor);

						springJoint.anchor = anchor;
						//położenie środka masy wskazanego objektu relatywnie do umiejsowienia objektu
					}
					else
					{
						springJoint.anchor = Vector3.zero;
					}

					springJoint.spring = spring;
					springJoint.damper = damper;
					springJoint.maxDistance = distance;
					springJoint.connectedBody = hit.rigidbody; //podłączenie Rigidbody objecktu do przeciągania

					//przekazanie starych wartości do zmiennych
					oldDrag = springJoint.connectedBody.drag;
					oldAngularDrag = springJoint.connectedBody.angularDrag;
					
					//nadanie siły oporu przeciąganemu ciału, usprawnienie przeciągania
					if (springJoint.connectedBody)
					{
						springJoint.connectedBody.drag = drag;
						springJoint.connectedBody.angularDrag = angularDrag;
					}
					
					//Wywołuje event OnGrabbedObjectChange jeśli GrabbedObject != hit.transform
					GrabbedObject = hit.transform;
					
					// Later drag events dereference this, so grabbed objects are expected to carry
					// an EquipmentComponent.
					grabbedEquipmentComponent = GrabbedObject.GetComponent<EquipmentComponent>();
					objectGrabbed = true;
				}
				else if (GrabbedObject)
				{	
					if (grabbedEquipmentComponent.IsAttached)
					{
						grabbedEquipmentComponent.Drag(new Vector3(pos.x, pos.y, 0), hit.distance, delta);
					}
					else
					{
						// hit.distance comes from the first raycast, which keeps the object at a
						// constant distance from the camera.
						DragObject(new Vector3(pos.x, pos.y, 0), hit.distance);
					}
				}	
			}
			
			private void DragObject(Vector3 mousePos, float hitDistance) //drag, gdy nie attached
			{
				Ray ray = Camera.main.ScreenPointToRay(mousePos);
				
				switch (draggingType)
				{
				// SIMPLE makes the body kinematic and sets its position. PHYSICS moves only the
				// dragger and lets the spring pull.
				case DraggingType.SIMPLE:
					//Ustawienie RigidBody kinematic true na czas przeciągania
					grabbedEquipmentComponent.rigidbody.isKinematic = true;
				
					//Pozycja grabbedObject ustawiona na  pozycję kamery przesuniętej o distance w kierunku point
					GrabbedObject.transform.position = ray.GetPoint(hitDistance);
					break;
				
				case DraggingType.PHYSICS:
					springJoint.transform.position = ray.GetPoint(hitDistance);
					break;
				}
				
				// Every EquipmentComponent along the ray except the grabbed one is offered a
				// connection. One that accepts ends the drag.
				RaycastHit[] hits = Physics.RaycastAll(ray, 100);

				if (hits.Length > 0)
				{
					foreach (RaycastHit hit in hits)
					{
						EquipmentComponent ec = hit.transform.GetComponent<EquipmentComponent>(); 
						
						if (ec != null && ec != grabbedEquipmentComponent)
						{
							if (ec.ConnectIfAllowed(grabbedEquipmentComponent, hit.point))
							{
								OnDragEnd(mousePos);
							}
						}
					}	
				}
			}
			
			
			
			public void OnDragEnd(Vector2 pos)
			{
				
				// Clearing connectedBody releases the spring. The drag values are restored only if
				// a body was attached.
				if (springJoint.connectedBody)
				{
					springJoint.connectedBody.drag = oldDrag;
					springJoint.connectedBody.angularDrag = oldAngularDrag;
					springJoint.connectedBody = null;
				}
				
				if (grabbedEquipmentComponent)
				{
					// Attached equipment is left as it is. A free object has isKinematic cleared here,
					// which SIMPLE dragging set.
					if (!grabbedEquipmentComponent.IsAttached)
					{	
						grabbedEquipmentComponent.rigidbody.isKinematic = false;
					}
					
					grabbedEquipmentComponent.Reset();
					
					grabbedEquipmentComponent = null;
				}
				
				GrabbedObject = null; //Wywołuje event jeśli grabbedObject = null
				objectGrabbed = false;
				objectHitted = false;
			}
		#endregion
		
		
		#region Touch two fingers

			//Manipulowanie obiektem, nie jego przesunięcie, uchwycenie obiektu drugim palcem
			//movement: scaling, displacement, rotation
			public void OnTwoFingerDragMove(Vector2 pos, Vector2 delta)
			{
				// Same staged flow as OnDragMove, without the spring joint. The movement delta
				// goes to HandleMovement.
				if (!objectHitted)
				{
					//Określa czy raycaster przecina jakikolwiek Collider
					//hit zawiera inforację o Colliderze
					bool didHit = Physics.Raycast(
						Camera.main.ScreenPointToRay(pos),
						out hit, 100); //distance = 100
					
					if (!didHit) return; //kolizja nie istnieje
					if (!hit.rigidbody) return; //kolizja nie ma rigidbody

					objectHitted = true; //raycast trafia object
				}
				else if (!objectGrabbed)
				{	
					//first raytrace hit
					
					//Wywołuje event OnGrabbedObjectChange jeśli GrabbedObject != hit.transform
					GrabbedObject = hit.transform;

					grabbedEquipmentComponent = GrabbedObject.GetComponent<EquipmentComponent>();
					objectGrabbed = true;
				}
				else if (GrabbedObject)
				{	
					grabbedEquipmentComponent.HandleMovement(delta);
				}
			}
			
			/// <summary>
			/// Clears the flags but not GrabbedObject, so no OnGrabbedObjectChange is raised here.
			/// </summary>
			private void OnTwoFingerDragEnd(Vector2 pos) //touch 2, uchwycenie obiektu drugim palcem
			{
				if (grabbedEquipmentComponent)
				{
					grabbedEquipmentComponent.MovementCleanUp();
				}
				
				objectHitted = false;
				objectGrabbed = false;
			}
		#endregion

		#region unless
			/// <summary>
			/// Empty handlers that exist only to satisfy ITouch.
			/// </summary>
			public void OnTap(Vector2 pos)
			{
			}
			
			public void OnFingerUp(int index, Vector2 pos)
			{
			}
			
			public void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
			{
			}
		#endregion
	#endregion
}
