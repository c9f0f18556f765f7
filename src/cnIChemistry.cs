/// <summary>
/// Three interfaces, each requiring only a parameterless Test method.
/// </summary>
public interface cnIAtom
{
    void Test();
}

public interface cnIAtomType
{
    void Test();
}

public interface cnIIsotope
{
    void Test();
}
