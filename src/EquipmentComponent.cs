#define DEBUG_EQUIPMENT

using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A piece of lab equipment that can be rotated, dragged, attached to a free connection on another
/// piece and pulled off again.
/// </summary>
[System.Serializable]
public class EquipmentComponent : MonoBehaviour {

    private EquipmentComponent _parentEquipmentComponent = null;

    /// <summary>
    /// OnParentChange fires only when the parent actually changes, so setting the same parent twice
    /// raises nothing. The event is static, so one listener hears every piece.
    /// </summary>
    protected EquipmentComponent ParentEquipmentComponent {
        get {
            return _parentEquipmentComponent;
        }
        set {
            if (_parentEquipmentComponent != value) {
                _parentEquipmentComponent = value;

                if (OnParentChange != null) {
                    OnParentChange(this, _parentEquipmentComponent);
                }
            }
        }
    }

    private bool _isAttached = false;

    /// <summary>
    /// OnAttach fires only on a real change of state, so repeated assignments of the same value
    /// stay silent.
    /// </summary>
    public virtual bool IsAttached
    {
        get
        {
            return _isAttached;
        }
        set
        {
            if (_isAttached != value) {
                _isAttached = value;

                if (OnAttach != null) {
                    OnAttach(this, _isAttached);
                }
            }
        }
    }

    public bool passRotationToParent = false;        // pass rotation movement to parent piece.

    //This was being used when we were dragging in both X and Y using FingerGesture at the same time witch caused some problems
    public bool dragConstraintWhenAttachedX = true;
    public bool dragConstraintWhenAttachedY = true;
    public bool dragConstraintWhenAttachedZ = true;

    /// <summary>
    /// Shared by all pieces. Start adds each piece once and OnDestroy removes it.
    /// </summary>
    public static List<EquipmentComponent> equipmentComponentList = new  List<EquipmentComponent>();     // keep track of all equipment. Things have a habbit of getting lost.

    public static event Action<EquipmentComponent, EquipmentComponent> OnParentChange;
    public static event Action<EquipmentComponent, bool> OnAttach;

    public EquipmentMovementController MovementController;
    /// <summary>
    /// Measured in accumulated horizontal drag delta. For example, with the limit at 60 and deltas
    /// of 5, twelve drags reach exactly 60 and stay attached, and the thirteenth (65) detaches.
    /// </summary>
    public float detachLimit = 60;
    private float detachOffset;

    public bool allowTranslationWhileAttached = false;
    // When we attach equipment we make sure it's only attaching to known joints. This value holds the possible strings for attach points.
    public ComponentConnection[] connections;

    public ComponentAttachment[] attachments;

    public Transform cachedTransform { get; private set; }
    public Rigidbody cachedRigidbody { get; private set; }

    public ComponentConnection currentConnection { get; set; }

    public EquipmentConnectController ConnectController;

    [SerializeField]
    protected Transform selectionGUIPlacement;

    public EquipmentGUIController GUIController;

    /// <summary>
    /// The cached transform and rigidbody must be set before the EquipmentMovementController is
    /// built, because its constructor copies them.
    /// </summary>
    public virtual void Start () {
        equipmentComponentList.Add(this);

        // Find our required items
        cachedRigidbody = GetComponent<Rigidbody> ();
        if (!cachedRigidbody) {
            DebugReport ("RigidBody component missing", gameObject);
        }

        cachedTransform = transform;

        MovementController = new EquipmentMovementController(this);

        ConnectController = new EquipmentConnectController();

        GUIController = new EquipmentGUIController();
    }

    public virtual void OnDestroy () {
        equipmentComponentList.Remove(this);
    }
    
    /// <summary>
    /// Only the absolute horizontal delta counts, so shaking left and right both add to the total.
    /// Detach does not clear detachOffset; only Reset does.
    /// </summary>
    public virtual void Drag (Vector3 mousePos, float distance, Vector2 delta) {
        if (IsAttached) {       // check to set if we should remove the equipment or just let it go. 
            
            // We keep track of the distance we have pulled the equipment. Once we've pulled a certain
            // distance we detatch it and let it fall. Not very accurate, but pretty good way of tracking
            // the movement. 

            detachOffset += Mathf.Abs (delta.x);
            // The comparison is strict, so reaching the limit exactly does not detach.
            if (detachLimit < detachOffset) {
                Detach(mousePos);
            }
        }
    }

    /// <summary>
    /// Calls to this method are removed when DEBUG_EQUIPMENT is not defined. The define at the top
    /// of this file keeps them in.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG_EQUIPMENT")]
    private void DebugReport (string report) {
        Debug.Log ("DEBUG_EQUIPMENT_LOG[" + name + "] " + report); 
    }

    [System.Diagnostics.Conditional("DEBUG_EQUIPMENT")]
    private void DebugReport (string report, System.Object obj) {
        // Objects that are not a GameObject are not logged.
        if (obj.GetType () == typeof(GameObject))
            Debug.Log ("DEBUG_EQUIPMENT_LOG[" + ((GameObject)obj).name + "] " + report);
    }

    /// <summary>
    /// Rotation always happens. Translation happens only while attached and only if
    /// allowTranslationWhileAttached is set.
    /// </summary>
    public virtual void HandleMovement (Vector2 delta) {
        // if we have a rigidbody the rigidbody should be non kinematic here.
        RotateStart(delta);

        if (IsAttached && allowTranslationWhileAttached)
            Move(delta);

    }

    public virtual void MovementCleanUp() {
        // THis method is not the best named. THERE SHOULD NOT BE a rigidbody connected to the object being rotated. 
        RotateEnd();
    }

    /// <summary>
    /// Makes the body kinematic so physics does not fight the manual rotation. With
    /// passRotationToParent, the parent rotates instead, and this repeats up the chain.
    /// </summary>
    protected virtual void RotateStart (Vector2 delta) {
        Debug.Log("RotateStart");
        cachedRigidbody.isKinematic = true;

        if(ParentEquipmentComponent == null) {
            Debug.Log("_parentEquipmentComponent == null");
        }

        if(cachedTransform == null) {
            Debug.Log("_transform == null");
        }

        if(passRotationToParent && ParentEquipmentComponent != null) {
            ParentEquipmentComponent.RotateStart(delta);
        } else {
            // rotate the object
            cachedTransform.RotateAround(Vector3.up, delta.x * 0.01f);
        }
    }

    /// <summary>
    /// Only detached pieces return to physics. Attached pieces stay kinematic so they hold their
    /// place on the parent.
    /// </summary>
    protected virtual void RotateEnd () {
        if (!IsAttached) {
            cachedRigidbody.isKinematic = false;		// Stopp it
            cachedRigidbody.WakeUp();
        }

        if (passRotationToParent && ParentEquipmentComponent != null) {
            ParentEquipmentComponent.RotateEnd();
        }
    }


    /// <summary>
    /// Returns false when grabbedEquipment is null. Types must match exactly by runtime type, so
    /// subclasses do not count. The first match is attached and ends the search, returning true.
    /// </summary>
    public virtual bool ConnectIfAllowed (EquipmentComponent grabbedEquipment, Vector3 hitPoint) {
        bool attachSuccessfull = false;

        if (grabbedEquipment == null) 
            return attachSuccessfull;

        // Let's check'em 
        foreach (ComponentConnection cc in connections) {
            // Let's check that the connection is free

            if (!cc.IsOccupied) {
                // We don't really want to attach a piece to a connection if the thing we are attaching to
                // isn't attached. For the moment let's just deal whith that.

                bool getAttached = false;
                // A connection flagged AllowAttachIfConnected accepts pieces only while this piece
                // is itself attached.
                if (!cc.AllowAttachIfConnected) {
                    getAttached = true;
                }
                else if (cc.AllowAttachIfConnected && IsAttached) {
                    getAttached = true;
                }

                if (getAttached) {

                    // Get the allowed connectiontypes, as a nice component. 
                    EquipmentComponent [] eqTypes = cc.GetAllowedConnectionTypes();
                    
                    // Check types against grabbed equipment type
                    foreach (EquipmentComponent eqType in eqTypes) {
                        // Just matching the type here. :) 
                        if (eqType.GetType() == grabbedEquipment.GetType()) {
                            DebugReport ("Attaching[" + name + "] to " + grabbedEquipment.name);

                            grabbedEquipment.Attach(this, cc, cc.connectionPoint, grabbedEquipment.transform, GetAttachmentPoint(this, grabbedEquipment), hitPoint);
                            
                            attachSuccessfull = true;
                            return attachSuccessfull;
                        }
                    }
                }
            }
        }
        return attachSuccessfull;
    }


    /// <summary>
    /// Net effect: the child moves so that its attach point matches parentAttachPoint in both
    /// position and rotation, and the child ends up parented under that point.
    /// </summary>
    public virtual void Attach (EquipmentComponent parent, ComponentConnection cc, Transform parentAttachPoint, Transform child, Transform childAttachPoint, Vector3 hitPoint) {
        ParentEquipmentComponent = parent;

        // Check if child has a rigidbody, and make it kinematic.. since we should only have one rigidbody in a chain of equipment.
        if (child.GetComponent<Rigidbody>()) {
            child.GetComponent<Rigidbody>().isKinematic = true;
        }

        Debug.Log("childAttachPoint: " + childAttachPoint.name + " becomes child's parent [child; " + child.name + "]");
        // Resetting the child first fixes the attach point's offset from the child's origin before
        // the hierarchy is flipped.
        child.transform.position = Vector3.zero;
        child.transform.rotation = Quaternion.identity;
        // The attach point is unparented first because the child cannot be parented under its own
        // descendant.
        childAttachPoint.parent = null;
        child.parent = null;
        if (childAttachPoint != child) child.parent = childAttachPoint;

        Debug.Log("childAttachPoint: " + childAttachPoint.name + " becomes child of parentAttachPoint [" + parentAttachPoint.name + "]");
        // The child follows the attach point through the hierarchy while the attach point snaps
        // onto the parent's point.
        childAttachPoint.parent = parentAttachPoint;
        childAttachPoint.position = parentAttachPoint.transform.position;
        childAttachPoint.rotation = parentAttachPoint.transform.rotation;
        // The attach point must be unparented before the child reclaims it, so the parenting does
        // not form a cycle.
        childAttachPoint.parent = null;

        child.parent = null;
        if (childAttachPoint != child) childAttachPoint.parent = child;
        child.parent = parentAttachPoint;

        // Marking the connection occupied makes ConnectIfAllowed skip it until Detach frees it.
        currentConnection = cc;
        if (currentConnection != null) 
            currentConnection.IsOccupied = true;

        // Set last so that OnAttach listeners already see the parent and connection in place.
        IsAttached = true;
    }

    /// <summary>
    /// OnParentChange fires before OnAttach(false). The connection is freed so that other pieces
    /// can use it.
    /// </summary>
    public virtual void Detach (Vector3 mousePos) {
        
        transform.parent = null;

        ParentEquipmentComponent = null;

        if (currentConnection != null)
            currentConnection.IsOccupied = false;
        currentConnection = null;

        IsAttached = false;

        cachedRigidbody.isKinematic = false;		// Stopp it
        cachedRigidbody.WakeUp();
    }

    /// <summary>
    /// Matches by object name, not by type as ConnectIfAllowed does. The last match wins, and if
    /// nothing matches it falls back to the grabbed piece's own transform.
    /// </summary>
    private Transform GetAttachmentPoint (EquipmentComponent parentEquipment, EquipmentComponent grabbedEquipment) {
        Transform attachmentPoint = grabbedEquipment.transform;

        // Debug, look for the local equipment components attachments, for eqCom (parentEquipment)
        foreach (ComponentAttachment ca in grabbedEquipment.attachments) {
            // Check type of attachment
            Debug.Log("ca.name: " + ca.attachmentPoint.name);

            EquipmentComponent[] eqTypes = ca.GetAllowedAttachmentTypes();
            foreach (EquipmentComponent eqType in eqTypes) {
                Debug.Log("e.name: " + eqType.name);
                if (eqType.name == parentEquipment.name) {
                    attachmentPoint = ca.attachmentPoint;
                }
            }
        }
        Debug.Log("Attachment: " + attachmentPoint);

        return attachmentPoint;
    }

    /// <summary>
    /// An axis moves only when its constraint flag is false, and the Z flag is not read here. With
    /// the 0.01 scale, a delta of 50 moves the piece 0.5 units.
    /// </summary>
    public virtual void Move(Vector2 delta) {

        if (!dragConstraintWhenAttachedX) {
            transform.SetX(transform.position.x + (delta.x * 0.01f));
        }
        if (!dragConstraintWhenAttachedY) {
            transform.SetY(transform.position.y + (delta.y * 0.01f));
        }
    }

    /// <summary>
    /// Clears the drag distance that Drag adds up toward detachLimit.
    /// </summary>
    public virtual void Reset() {
        detachOffset = 0;
    }

    public Transform GetSelectionGUIPlacementPosition() {
        return selectionGUIPlacement;
    }
}
