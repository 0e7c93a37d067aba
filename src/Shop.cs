/// <summary>
/// Holds four static bool item flags, each starting false.
/// </summary>
public class Shop
{
    public static bool item1 = false;
    public static bool item2 = false;
    public static bool item3 = false;
    public static bool item4 = false;
       
}
