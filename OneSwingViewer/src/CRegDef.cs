/// <summary>
/// Empty public class with no members, fields or behavior.
/// </summary>
public class CRegDef
{
}
