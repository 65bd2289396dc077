using UnityEngine;
using UnityEngine.UI;
public class Shop : MonoBehaviour
{
    /// <summary>
    /// This instance is created with new rather than taken from the scene, so its Text fields have
    /// not been assigned in the inspector.
    /// </summary>
    InGame InGame = new InGame();

    public Text goldnow;
    public Text goldpersec;
    public Text goldperclk;




    // Start is called before the first frame update
    void Start()
    {
        // With the null-conditional operator, each line shows only its label when the referenced
        // field is null.
        goldnow.text = "현재 보유 골드 : " + InGame.numTxt?.ToString();
        goldperclk.text = "현재 클릭당 공격력 : " + InGame.perTxt?.ToString();
        goldpersec.text = "현재 초당 획득 골드 : " + InGame.autoTxt?.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
