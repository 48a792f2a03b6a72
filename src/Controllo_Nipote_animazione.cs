using UnityEngine;

public class Controllo_Nipote_animazione : MonoBehaviour
{

    protected Animator anim; // variabile per l'animazione

    public AudioSource fail;

    private bool gate; // 1 = salire sul gate
    private bool giusto; // 1 = entra nel cesto bene 0 = male

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>(); // inizializzo la variabile per l'animazione

    }

    // Update is called once per frame
    void Update() //per l'animazione del nipote
    {

        // Cuts the fail sound once it has played half a second.
        if (fail.time >= 0.5f)
            fail.Stop();


        if (baloon.lanciato)
            anim.SetBool("lanciato", true);
        else
            anim.SetBool("lanciato", false);


        // Any nonzero stato sets gate; only 1 and 2 change giusto below.
        if (baloon.stato != 0)
        {
            GetComponent<AudioSource>().Play();

            GetComponent<AudioSource>().Play();

            anim.SetBool("gate", true);
        }
        else
            anim.SetBool("gate", false);

        if (baloon.stato != 0)
        {
            switch (baloon.stato)
            {
                case 1:
                    anim.SetBool("giusto", true);
                    break;
                case 2:
                    anim.SetBool("giusto", false);
                    fail.PlayDelayed(0.1f);
                    break;
            }
        }
        // Reset every frame, so a nonzero stato triggers the sound and animations for a single
        // frame only.
        baloon.stato = 0;

    }

}
