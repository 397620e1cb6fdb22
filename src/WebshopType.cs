/// <summary>
/// Integer codes for the two webshop platforms, 0 and 1.
/// </summary>
public class WebshopType
{
    public static int osCommerce = 0;
    public static int Virtuemart = 1;
}
