/*
 * Holds a class with an empty constructor and an empty doStuff method.
 */
namespace DLLBuilderExample
{
	public class MyClass
	{
		public MyClass ()
		{
		}
		
		public void doStuff() {
			
		}
	}
}
