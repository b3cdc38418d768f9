
/// <summary>
/// One skin as the shop shows it. Buyed means bought.
/// </summary>
public class SkinInfo
{
    public int Index;
    public int Price;
    public bool Buyed;
    public string Name;
    public SkinInfo(int index, int price, bool buyed, string name)
    {
        Index = index;
        Price = price;
        Buyed = buyed;
        Name = name;
    }
}
