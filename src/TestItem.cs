/// <summary>
/// Quiz entry holding a question, its answer strings and whether it was used.
/// </summary>
public class TestItem
{
    public TestItem() { }

    public TestItem(string q, string[] a, bool isUsed)
    {	
        Question = q;
        Answer = a;
        IsUsed = isUsed;
    }

    public string Question { get; set; }
    public string[] Answer { get; set; }
    public bool IsUsed { get; set; }
}
