using UnityEngine;

public class Credit : MonoBehaviour
{
    public GameObject a;
    public GameObject b;
    public GameObject txt;
    public AudioSource c;

    void Start()
    {

    }

    void Update()
    {
        // Moves the credits up one world unit every frame, so the scroll speed follows the frame
        // rate.
        transform.position += new Vector3(0, 1, 0);
        // Escape closes the credits, shows the other object and starts its audio, once per press.
        if (Input.GetKeyDown("escape"))
        {
            a.SetActive(false);
            b.SetActive(true);
            c.Play();
        }
        // Puts the text back at its starting position whenever the credits are hidden, so the
        // scroll restarts the next time they open.
        if (a.activeSelf == false)
        {
            txt.transform.position = new Vector3(398, -1998, 0);
        }
    }
}
