/*
 * Runs the shop screen's two upgrade rolls, which spend gold held on the InGame component of main.
 * Every frame Update copies gold, attack, per-second gold and both roll prices from that component
 * into labels. It also clears the result message after three seconds. atkgacha and pergacha are
 * called from buttons: each checks the price, charges it, raises it, plays the success sound and
 * draws 1..100 to pick a multiplier. Gotomain switches back to the game panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class Gacha : MonoBehaviour
{
    public Text goldnow;
    public Text goldpersec;
    public Text goldperclk;
    public Text assignment;
    public Text gachaTxt;
    public Text gacha2Txt;

    /// <summary>
    /// Seconds since the result message was last set; each roll branch resets it, so a new message
    /// stays up for a full three seconds.
    /// </summary>
    double time = 0;
    public GameObject gotomainbtn;
    public GameObject ingame;
    public GameObject main;
    public GameObject gacha;
    public GameObject success;
    void Start()
    {


    }
    /// <summary>
    /// Price of the per-second roll, kept here rather than on InGame; it grows ×5 after each roll,
    /// so 10000 becomes 50000, then 250000.
    /// </summary>
    public double gacha2 = 10000;
    void Update()
    {
        // These reads run every frame, so labels written by the roll methods below only last until
        // the next Update overwrites them.
        goldnow.text = "현재 보유 골드 : " + main.GetComponent<InGame>().gold.ToString("F1");
        goldperclk.text = "현재 클릭당 공격력 : " + main.GetComponent<InGame>().perclick.ToString("F1");
        goldpersec.text = "현재 초당 획득 골드 : " + main.GetComponent<InGame>().secondgold.ToString("F1");
        gachaTxt.text = "공격력 가챠 골드 : " + main.GetComponent<InGame>().gacha.ToString("F1");
        gacha2Txt.text = "초당 획득 골드 가챠 골드 : " + gacha2.ToString("F1");

        time += Time.deltaTime;
        if (time > 3)
        {
            assignment.text = " ";
            time = 0;

        }
    }

    public void Gotomain()
    {
        gacha.SetActive(false);
        ingame.SetActive(true);
        assignment.text = " ";

    }

    public void atkgacha()
    {
        // The price is InGame.gacha, which starts at 1000; after paying it grows ×10, so rolls
        // cost 1000, 10000, 100000.
        if (main.GetComponent<InGame>().gold >= main.GetComponent<InGame>().gacha)
        {
            main.GetComponent<InGame>().gold = main.GetComponent<InGame>().gold - main.GetComponent<InGame>().gacha;
            main.GetComponent<InGame>().gacha *= 10;
            success.GetComponent<AudioSource>().Play();
            // 1..50 changes nothing (50%), 51..80 multiplies attack by 1.2 (30%), 81..95 by 1.5
            // (15%) and 96..100 by 2 (5%); the ranges don't overlap, so exactly one branch runs.
            int random = Random.Range(1, 101);
            if (random >= 1 && random <= 50)
            {
                time = 0;
                assignment.text = "강화를 시도했으나 아무 일도 일어나지 않았습니다 ㅠㅠ";
                goldperclk.text = "현재 클릭당 공격력 : " + main.GetComponent<InGame>().perclick.ToString("F1");
            }
            if (random > 50 && random <= 80)
            {
                time = 0;
                assignment.text = "공격력이 1.2배 되었습니다! 야호! ";
                main.GetComponent<InGame>().perclick = main.GetComponent<InGame>().perclick * 1.2;
                goldperclk.text = "현재 공격력 : " + main.GetComponent<InGame>().perclick.ToString("F1");
            }

            if (random > 80 && random <= 95)
            {
                time = 0;
                assignment.text = "공격력이 1.5배 되었습니다! 대박! ";
                main.GetComponent<InGame>().perclick = main.GetComponent<InGame>().perclick * 1.5;
                goldperclk.text = "현재 공격력 : " + main.GetComponent<InGame>().perclick.ToString("F1");
            }

            if (random > 95)
            {
                time = 0;
                assignment.text = "공격력이 2배 되었습니다! 초대박!!!! ";
                main.GetComponent<InGame>().perclick = main.GetComponent<InGame>().perclick * 2;
                goldperclk.text = "현재 공격력 : " + main.GetComponent<InGame>().perclick.ToString("F1");
            }
            gachaTxt.text = "공격력 가챠 골드 : " + main.GetComponent<InGame>().gacha.ToString("F1");
        }

    }

    /// <summary>
    /// Per-second gold roll. It uses the same odds as the attack roll. Nothing happens until
    /// per-second gold has been bought on main, since no multiplier can raise 0.
    /// </summary>
    public void pergacha()
    {
        if (main.GetComponent<InGame>().gold >= gacha2 && main.GetComponent<InGame>().secondgold > 0)

        {


            // Gold is charged before the draw, so a result that changes nothing still costs the
            // full price.
            main.GetComponent<InGame>().gold = main.GetComponent<InGame>().gold - gacha2;
            gacha2 *= 5;
            success.GetComponent<AudioSource>().Play();
            // This draws 1..100, since the maximum is exclusive.
            int random = Random.Range(1, 101);
            if (random >= 1 && random <= 50)
            {
                time = 0;
                assignment.text = "강화를 시도했으나 아무 일도 일어나지 않았습니다 ㅠㅠ";
                goldpersec.text = "현재 초당 획득 골드 : " + main.GetComponent<InGame>().secondgold.ToString("F1");
            }
            if (random > 50 && random <= 80)
            {
                time = 0;
                assignment.text = "초당 획득 골드가 1.2배 되었습니다! 야호! ";
                main.GetComponent<InGame>().secondgold = main.GetComponent<InGame>().secondgold * 1.2;
                goldpersec.text = "현재 초당 획득 골드 : " + main.GetComponent<InGame>().secondgold.ToString("F1");
            }

            if (random > 80 && random <= 95)
            {
                time = 0;
                assignment.text = "초당 획득 골드가 1.5배 되었습니다! 대박! ";
                main.GetComponent<InGame>().secondgold = main.GetComponent<InGame>().secondgold * 1.5;
                goldpersec.text = "현재 초당 획득 골드 : " + main.GetComponent<InGame>().secondgold.ToString("F1");
            }

            if (random > 95)
            {
                time = 0;
                assignment.text = "초당 획득 골드가 2배 되었습니다! 초대박!!!! ";
                main.GetComponent<InGame>().secondgold = main.GetComponent<InGame>().secondgold * 2;
                goldpersec.text = "현재 초당 획득 골드 : " + main.GetComponent<InGame>().secondgold.ToString("F1");
            }
            // Shows the raised price at once, so the next press is judged against the new cost.
            gacha2Txt.text = "초당 획득 골드 가챠 골드 : " + gacha2.ToString("F1");
        }


    }
}
