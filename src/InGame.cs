/*
 * Holds the core clicker state: gold, attack per click, per-second gold and the current monster's
 * health, which the roll screen reads and changes through main. Start picks the first monster.
 * Each click plays that monster's sound and subtracts attack from its health; a kill pays gold,
 * grows the next monster and calls monran again. Update adds per-second gold once a second and
 * clears the message after three seconds. Upgrade and Upgrade2 buy at rising prices.
 */
using UnityEngine;
using UnityEngine.UI;
public class InGame : MonoBehaviour
{
    public GameObject main;
    public GameObject opening;
    public GameObject gachashop;
    public GameObject mado1;
    public GameObject mado2;
    public GameObject mado3;
    public GameObject mado4;
    public GameObject mado5;
    public GameObject mado6;
    public GameObject mado7;
    public GameObject mado8;
    public GameObject mado9;
    public GameObject boss;
    public double gold;
    public double perclick = 1;
    /// <summary>
    /// Price of the next attack upgrade; it grows ×1.4 per purchase, so 10, 14, 19.6.
    /// </summary>
    double upgrade = 10;
    /// <summary>
    /// Price of the next per-second upgrade: 50, then 62.5 after the first buy, then ×1.4 each
    /// time.
    /// </summary>
    double upgrade2 = 50;
    public double secondgold;
    double time = 0;
    double time1 = 0;
    /// <summary>
    /// Full health of the current monster and the gold paid for killing it; it grows ×1.31 after
    /// each kill, so 10, 13.1, 17.161.
    /// </summary>
    public double monHp1 = 10;
    public double monHp2 = 10;
    public double gacha = 1000;
    public GameObject audioSource;
    public GameObject audioSource2;
    public GameObject audioSource3;
    public GameObject audioSource4;
    public GameObject audioSource5;
    public GameObject audioSource6;
    public GameObject audioSource7;
    public GameObject audioSource8;
    public GameObject audioSource9;
    public GameObject audioSource10;
    public AudioSource audioSource666;
    public GameObject success;
    public Text numTxt;
    public Text UpTxt;
    public Text perUpTxt;
    public Text perTxt;
    public Text autoTxt;
    public Text monHpTxt;
    public Text assignment;
    public Text gachaTxt;
    void Start()
    {

        monran();
        numTxt.text = "현재 골드 : 0";
        UpTxt.text = "업그레이드 요구비용 : 10";
        perUpTxt.text = "업그레이드 요구비용 : 50";
        perTxt.text = "현재 공격력 : 1";
        autoTxt.text = "현재 초당 자동 획득 골드 : 0";
        monHpTxt.text = "몬스터 체력 : 10";


    }
    void Update()
    {
        time += Time.deltaTime;
        if (time > 3)
        {
            assignment.text = " ";
            time = 0;

        }
        // Adds the per-second amount once more than a second has built up; resetting to 0 drops
        // that frame's leftover fraction.
        time1 += Time.deltaTime;
        if (time1 > 1)
        {
            gold += secondgold;
            time1 = 0;

        }
        numTxt.text = "현재 골드 : " + gold.ToString("F1");
    }
    void monran()
    {
        // Refills remaining health and hides every monster, so only the one picked below is shown.
        monHp2 = monHp1;
        mado1.SetActive(false);
        mado2.SetActive(false);
        mado3.SetActive(false);
        mado4.SetActive(false);
        mado5.SetActive(false);
        mado6.SetActive(false);
        mado7.SetActive(false);
        mado8.SetActive(false);
        mado9.SetActive(false);
        boss.SetActive(false);


        // Chooses by full health: up to 100000 gives one of mado1..mado5, above that up to
        // 10000000 gives one of mado6..mado9, and above that only the boss. Range's upper bound is
        // exclusive, so (1,6) draws 1..5 and (1,5) draws 1..4.
        if (monHp1 <= 100000)
        {
            int random = Random.Range(1,6);

            if (random == 1)
            {
                mado1.SetActive(true);
            }
            else if (random == 2)
            {
                mado2.SetActive(true);
            }
            else if (random == 3)
            {
                mado3.SetActive(true);
            }
            else if (random== 4)
            {
                mado4.SetActive(true);
            }
            else if (random == 5)
            {
                mado5.SetActive(true);
            }
           
        }
        else if (10000000 >= monHp1 && monHp1 >= 100000)
        {
            

            int random = Random.Range(1, 5);

            if (random == 1)
            {
                mado6.SetActive(true);
            }
            else if (random == 2)
            {
                mado7.SetActive(true);
            }
            else if (random == 3)
            {
                mado8.SetActive(true);
            }
            else if (random == 4)
            {
                mado9.SetActive(true);
            }

        }
        else if (monHp1 >= 10000000)
        {
            boss.SetActive(true);
        }
        monHpTxt.text = "몬스터 체력 : " + monHp2.ToString("F1");

    }
    public void Click1()
    {
        AudioSource sound = audioSource.GetComponent<AudioSource>();
        AudioSource sound2 = audioSource2.GetComponent<AudioSource>();
        AudioSource sound3 = audioSource3.GetComponent<AudioSource>();
        AudioSource sound4 = audioSource4.GetComponent<AudioSource>();
        AudioSource sound5 = audioSource5.GetComponent<AudioSource>();
        AudioSource sound6 = audioSource6.GetComponent<AudioSource>();
        AudioSource sound7 = audioSource7.GetComponent<AudioSource>();
        AudioSource sound8 = audioSource8.GetComponent<AudioSource>();
        AudioSource sound9 = audioSource9.GetComponent<AudioSource>();
        AudioSource sound10 = audioSource10.GetComponent<AudioSource>();

        if (mado1.activeSelf == true)
        {
            sound.Play();
        }
        if (mado2.activeSelf == true)
        {
            sound2.Play();
        }
        if (mado3.activeSelf == true)
        {
            sound3.Play();
        }
        if (mado4.activeSelf == true)
        {
            sound4.Play();
        }
        if (mado5.activeSelf == true)
        {
            sound5.Play();
        }
        if (mado6.activeSelf == true)
        {
            sound6.Play();
        }
        if (mado7.activeSelf == true)
        {
            sound7.Play();
        }
        if (mado8.activeSelf == true)
        {
            sound8.Play();
        }
        if (mado9.activeSelf == true)
        {
            sound9.Play();
        }
        if (boss.activeSelf == true)
        {
            sound10.Play();
        }







        // Health can drop below zero; monran discards the overshoot when it refills.
        monHp2 -= perclick;
        monHpTxt.text = "몬스터 체력 : " + monHp2.ToString("F1");
        if (monHp2 <= 0)
        {
           // Pays the full health before it grows: killing a 10-health monster gives 10 gold, and
           // the next one has 13.1.
           gold += monHp1;
           numTxt.text = "현재 골드 : " + gold.ToString("F1");
           monHp1 *= 1.31 ;
            monran();
        }
   
    }
    public void backtotitle()
    {
        main.SetActive(false);
        opening.SetActive(true);
        audioSource666.Play();
    }

    public void Upgrade()
    {
        // Labels below refresh even without enough gold. Example: at 10 gold, paying 10 leaves 0,
        // attack goes from 1 to 1.3 and the price becomes 14.
        if (gold >= upgrade)
        {
            gold -= upgrade;
            perclick *= 1.3;
            upgrade *= 1.4;
        }
        numTxt.text = "현재 골드 : " + gold.ToString("F1");
        perTxt.text = "현재 공격력 : " + perclick.ToString("F1");
        UpTxt.text = "업그레이드 요구비용 : " + upgrade.ToString("F1");

    }
    public void Upgrade2()
    {
        if (gold >= upgrade2)
        {
            // The first purchase sets per-second gold to 1, because multiplying 0 would keep it at
            // 0; that buy raises the price only ×1.25 (50 to 62.5).
            if(secondgold ==0)
            {
                gold -= upgrade2;
                secondgold = 1;
                upgrade2 *= 1.25;
            }
            else 
            {
                gold -= upgrade2;
                secondgold *= 1.4;
                upgrade2 *= 1.4;
            }
            numTxt.text = "현재 골드 : " + gold.ToString("F1");
            autoTxt.text = "현재 초당 자동 획득 골드 : " + secondgold.ToString("F1");
            perUpTxt.text = "업그레이드 요구비용 : " + upgrade2.ToString("F1");

        }
    }
    /// <summary>
    /// Deactivating main also stops this component's Update, so per-second gold doesn't accrue
    /// while the shop is open.
    /// </summary>
    public void shopclick()
    {
        main.SetActive(false);
        gachashop.SetActive(true);
    }

}
