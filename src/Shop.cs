using UnityEngine;
using UnityEngine.UI;
public class Shop : MonoBehaviour
{
    /// <summary>
    /// The InGame component of main, assigned in the inspector, whose gold, attack and per-second
    /// values are shown.
    /// </summary>
    public InGame InGame;

    public Text goldnow;
    public Text goldpersec;
    public Text goldperclk;




    // Start is called before the first frame update
    void Start()
    {
        goldnow.text = "현재 보유 골드 : " + InGame.gold.ToString("F1");
        goldperclk.text = "현재 클릭당 공격력 : " + InGame.perclick.ToString("F1");
        goldpersec.text = "현재 초당 획득 골드 : " + InGame.secondgold.ToString("F1");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
