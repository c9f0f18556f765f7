/*
 * Turns FingerGestures input into calls on the active ITouch handler through a state machine. A
 * finger down, a drag begin or a move while idle raycasts from the main camera. A miss or layer 0
 * selects the orbit state and layer 12 selects the drag state. Those states fill
 * currentITouchObject from the static iTouchObject table. Moves and pinches are then forwarded to
 * that handler. Each drag end forwards the end, returns to idle and raises TouchInactive.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TouchProcessor : MonoBehaviour {

    /// <summary>
    /// Static hooks: TouchActive fires on moves seen while idle, TouchInactive after every drag
    /// end. Null means no subscriber.
    /// </summary>
    public static Action TouchActive;
    public static Action TouchInactive;
    public static Action<Collider> ObjectTap; 

    /// <summary>
    /// Static and shared by every instance; the states look up "DragControl" and "OrbitCamera".
    /// </summary>
    public static Dictionary<string, ITouch> iTouchObject = new Dictionary<string, ITouch>();

    SKStateMachine<TouchProcessor> _machine;
    public bool InIdle { get; set; }

    private GameObject gameObjectHit;

    /// <summary>
    /// The states' begin and end set and clear this, and every forwarding handler skips it when
    /// null.
    /// </summary>
    public ITouch currentITouchObject;

	void Start () 
    {
        _machine = new SKStateMachine<TouchProcessor>(this, new IdleTouchProcessorState());
    }
	
    void OnEnable()
	{
		// Each subscription has a matching removal in OnDisable, so re-enabling never doubles
		// handlers.
		FingerGestures.OnTap += HandleOnTap;
		FingerGestures.OnFingerDown += HandleOnFingerDown;
		FingerGestures.OnFingerUp += HandleOnFingerUp;
        FingerGestures.OnDragBegin += HandleOnDragBegin;
        FingerGestures.OnDragMove += HandleOnDragMove;
        FingerGestures.OnDragEnd += HandleOnDragEnd;
        FingerGestures.OnTwoFingerDragMove += HandleOnTwoFingerDragMove;
        FingerGestures.OnTwoFingerDragEnd += HandleOnTwoFingerDragEnd;
        FingerGestures.OnPinchMove += HandleOnPinchMove;
	}
	
    void OnDisable()
	{
		FingerGestures.OnTap -= HandleOnTap;
		FingerGestures.OnFingerDown -= HandleOnFingerDown;
		FingerGestures.OnFingerUp -= HandleOnFingerUp;
        FingerGestures.OnDragBegin -= HandleOnDragBegin;
        FingerGestures.OnDragMove -= HandleOnDragMove;
        FingerGestures.OnDragEnd -= HandleOnDragEnd;
        FingerGestures.OnTwoFingerDragMove -= HandleOnTwoFingerDragMove;
        FingerGestures.OnTwoFingerDragEnd -= HandleOnTwoFingerDragEnd;
        FingerGestures.OnPinchMove -= HandleOnPinchMove;
	}


    #region DragHandlers
    void HandleOnDragBegin(Vector2 fingerPos, Vector2 startPos)
    {
        Debug.Log("HandleOnDragBegin");
        DetermineTouchProcessorState(fingerPos);
    }

    void HandleOnTap(Vector2 pos)
    {
        RaycastHit hit;
        // Casts at most 100 units; taps only report a hit and never change state.
        if ( Physics.Raycast(Camera.main.ScreenPointToRay(pos), out hit, 100f) )
        {
            if( ObjectTap != null )
            {
                ObjectTap( hit.collider );
            }
        }
    }

    void HandleOnFingerDown( int fingerIndex, Vector2 fingerPos )
    {
        DetermineTouchProcessorState(fingerPos);
    }

    void HandleOnDragMove(Vector2 fingerPos, Vector2 delta) 
    {   
        // While still idle, for example after a hit on layer 8 or 9, every move raises TouchActive
        // and raycasts again.
        if( InIdle )
        {
            if( TouchActive != null )
            {
                TouchActive();
            }

            DetermineTouchProcessorState(fingerPos);
        }

        if(currentITouchObject != null)
        {
            currentITouchObject.OnDragMove(fingerPos, delta, gameObjectHit);
        }
    }


    void HandleOnDragEnd(Vector2 pos) 
    {
        // The end must be forwarded first, because leaving the drag or orbit state sets
        // currentITouchObject to null.
        if(currentITouchObject != null)
        {
            Debug.Log(currentITouchObject.ToString());
            currentITouchObject.OnDragEnd(pos);
        }

        _machine.changeState<IdleTouchProcessorState>();

        if( TouchInactive != null )
        {
            TouchInactive();
        }
    }


    void HandleOnFingerUp( int fingerIndex, Vector2 fingerPos, float timeHeldDown ) 
    {
    }


    void HandleOnPinchMove( Vector2 fingerPos1, Vector2 fingerPos2, float delta )
    {
        if( InIdle )
        {
            if( TouchActive != null )
            {
                TouchActive();
            }

            // A pinch from idle goes straight to the orbit state without raycasting.
            _machine.changeState<OrbitCameraTouchProcessorState>();
        }

        if(currentITouchObject != null)
        {
            currentITouchObject.OnPinchMove(fingerPos1, fingerPos2, delta);
        }
    }


    void HandleOnTwoFingerDragMove( Vector2 fingerPos, Vector2 delta )
    {
        if( InIdle )
        {
            if( TouchActive != null )
            {
                TouchActive();
            }

            DetermineTouchProcessorState(fingerPos);
        }

        if(currentITouchObject != null)
        {
            currentITouchObject.OnTwoFingerDragMove(fingerPos, delta);
        }
    }


    void HandleOnTwoFingerDragEnd(Vector2 pos)
    {
        if(currentITouchObject != null)
        {
            currentITouchObject.OnDragEnd(pos);
        }

        _machine.changeState<IdleTouchProcessorState>();

        if( TouchInactive != null )
        {
            TouchInactive();
        }
    }
    #endregion

    void DetermineTouchProcessorState(Vector2 pos)
    {
        RaycastHit hit = new RaycastHit();
        // For example, a press over empty space or beyond 100 units misses and selects the orbit
        // state.
        if (!Physics.Raycast(Camera.main.ScreenPointToRay(pos), out hit, 100f))
        {
            _machine.changeState<OrbitCameraTouchProcessorState>();
        }
        else
        {
            // Updated on every hit, even when the state stays the same. A miss leaves the earlier
            // object in place.
            gameObjectHit = hit.collider.gameObject;

            int layer = hit.collider.gameObject.layer;
            Debug.Log("gameObjectHit: " + gameObjectHit.name + " layer: " + layer);

            switch (layer)
            {
                case 0: // NON-INTERACTABLE
                    _machine.changeState<OrbitCameraTouchProcessorState>();
                    break;
                case 12: // INTERACTABLE: RIGIDBODY
                    _machine.changeState<DragControlTouchProcessorState>();
                    
                    break;
                case 8: // INTERACTABLE: SUPPORT ROD
                case 9: // INTERACTABLE: EQUIPMENT BASE
                    // Layers 8, 9 and any unlisted layer keep the current state.
                    break;
            }
        }
    }
}
