using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the shop item prefab, whose child Texts are named "name" and "price".
/// </summary>
public class ShopSkinItem : MonoBehaviour
{
    public void InitSkin(SkinInfo skin)
    {
        transform.Find("name").GetComponent<Text>().text = skin.Name;
        transform.Find("price").GetComponent<Text>().text = skin.Buyed ? "已购买" : skin.Price.ToString();
    }
}
