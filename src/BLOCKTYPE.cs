/// <summary>
/// Block colour, black or white; light and dark stones switch it.
/// </summary>
public enum BLOCKTYPE
{
    BLACK,
    WHITE
}
