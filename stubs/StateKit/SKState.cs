// Stand-in for prime31 StateKit's SKState<T>: a state of an SKStateMachine<T>, given its machine and
// context when the machine takes it; begin() on entry, reason() and update() while current, end() on exit.
public abstract class SKState<T>
{
	protected SKStateMachine<T> _machine;
	protected T _context;

	internal void setMachineAndContext (SKStateMachine<T> machine, T context)
	{
		_machine = machine;
		_context = context;
	}

	public virtual void begin () { }
	public virtual void reason () { }
	public abstract void update (float deltaTime);
	public virtual void end () { }
}
